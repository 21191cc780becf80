/// <summary>
/// Base of the plain (non-MonoBehaviour) singletons: made on the first GetInstance and kept in
/// SingleClassManager until Destroy.
/// </summary>
public abstract class AbsSingleBase<T> : ISingleClass where T : class, new()
{
    private static T instance;

    public static T GetInstance()
    {
        if (instance == null)
        {
            instance = new T();
            SingleClassManager.AddSingleClass(instance as ISingleClass);
        }
        return instance;
    }

    /// <summary>
    /// The next GetInstance makes a new object.
    /// </summary>
    public virtual void Destroy()
    {
        SingleClassManager.RemoveSingleClass(this);
        instance = null;
    }
}
