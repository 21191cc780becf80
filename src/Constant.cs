/// <summary>
/// Holds shared integer constants for zero and one hundred.
/// </summary>
public static class Constant
{
    public const int ZERO = 0;
    public const int HUNDRED = 100;
}
