/// <summary>
/// The player's options.
/// </summary>
public static class Voice
{
    /// <summary>
    /// Vibration option, kept with GameSetting; on unless set to 0.
    /// </summary>
    public static bool GetVibrator()
    {
        return GameSetting.GetConfig_Int("Vibrator", 1) == 1;
    }
}
