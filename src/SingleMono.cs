using UnityEngine;

/// <summary>
/// Base of the scene singletons. GetInstance returns the copy registered in Awake and never creates
/// one, so it is null until that object has woken.
/// </summary>
public abstract class SingleMono<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T GetInstance()
    {
        return instance;
    }

    private void Awake()
    {
        // A kept object (DontDestroyOnLoad) meets a second copy when its scene loads again: the
        // first stays and the newcomer goes, disabled so that it does not start before it is gone.
        if (instance != null && instance != this)
        {
            enabled = false;
            Destroy(gameObject);
            return;
        }
        instance = this as T;
        OnAwake();
    }

    private void Start()
    {
        OnStart();
    }

    private void Update()
    {
        OnUpdate();
    }

    protected virtual void OnAwake()
    {
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnUpdate()
    {
    }
}
