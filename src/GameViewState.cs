/// <summary>
/// Open state of a GameUIView. NONE comes first, so a view that has not opened yet is not CLOSE.
/// </summary>
public enum GameViewState
{
    NONE,
    OPEN,
    CLOSE
}
