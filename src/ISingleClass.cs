/// <summary>
/// A singleton that SingleClassManager can destroy.
/// </summary>
public interface ISingleClass
{
    void Destroy();
}
