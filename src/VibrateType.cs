/// <summary>
/// Haptic styles, in the order of the int style that WJUtils.PlayUIImpactFeedback takes.
/// </summary>
public enum VibrateType
{
    Light,
    Medium,
    Heavy,
    Soft,
    Rigid
}
