/// <summary>
/// Anchor layout of a UI RectTransform.
/// </summary>
public enum EStretch
{
    AlignCenter,
    FullParent
}
