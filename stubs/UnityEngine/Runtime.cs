// Stand-in for the Unity engine (its player loop): script messages, coroutines, invokes, destroy and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// Script messages of one type, found by name on the most derived declaration, whatever its visibility.
    sealed class Messages
    {
        static readonly Dictionary<Type, Messages> cache = new Dictionary<Type, Messages>();
        static readonly Dictionary<(Type, string), MethodInfo> byName = new Dictionary<(Type, string), MethodInfo>();
        internal MethodInfo Awake, OnEnable, Start, Update, FixedUpdate, OnDestroy, OnMouseDown, OnMouseUp;

        internal bool Ticks => Start != null || Update != null || FixedUpdate != null;

        internal static Messages Of(Type t)
        {
            if (!cache.TryGetValue(t, out Messages m))
            {
                m = new Messages
                {
                    Awake = Find(t, "Awake"), OnEnable = Find(t, "OnEnable"), Start = Find(t, "Start"),
                    Update = Find(t, "Update"), FixedUpdate = Find(t, "FixedUpdate"), OnDestroy = Find(t, "OnDestroy"),
                    OnMouseDown = Find(t, "OnMouseDown"), OnMouseUp = Find(t, "OnMouseUp"),
                };
                cache[t] = m;
            }
            return m;
        }

        internal static MethodInfo Find(Type t, string name)
        {
            if (byName.TryGetValue((t, name), out MethodInfo found))
            {
                return found;
            }
            const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type s = t; s != null && s != typeof(MonoBehaviour); s = s.BaseType)
            {
                found = s.GetMethod(name, flags, null, Type.EmptyTypes, null);
                if (found != null)
                {
                    break;
                }
            }
            byName[(t, name)] = found;
            return found;
        }
    }

    static class Runtime
    {
        internal const double Eps = 1e-6;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> ticking = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> startPending = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, MethodInfo method, double due)> invokes = new List<(MonoBehaviour, MethodInfo, double)>();
        internal static readonly List<(Object obj, double due)> destroyQueue = new List<(Object, double)>();
        internal static readonly List<Exception> errors = new List<Exception>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static double time, realtime, fixedTime;
        internal static float deltaTime, timeScale = 1f, fixedDeltaTime = 0.02f;
        internal static bool inFixed;
        internal static long frame;
        internal static string pendingScene;
        internal static string sceneName = "";

        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null)
            {
                e = t.InnerException;
            }
            errors.Add(e);
            Console.Error.WriteLine("[Error] " + e);
        }

        internal static void Call(MonoBehaviour mb, MethodInfo m)
        {
            try
            {
                // Any message or invoked method that returns an IEnumerator is started as a
                // coroutine here. Unity allows that for Start but not for Awake or Update.
                if (m.Invoke(mb, null) is IEnumerator e)
                {
                    mb.StartCoroutine(e);
                }
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        /// Awake (once) and OnEnable for a script whose object is (now) active in a scene.
        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed)
            {
                return;
            }
            Messages m = Messages.Of(mb.GetType());
            if (!mb.awoken)
            {
                mb.awoken = true;
                if (m.Ticks)
                {
                    ticking.Add(mb);
                    startPending.Add(mb);
                }
                if (m.Awake != null)
                {
                    Call(mb, m.Awake);
                }
                if (mb.destroyed || !mb.go.activeInHierarchy)
                {
                    return;
                }
            }
            if (mb.enabled && m.OnEnable != null)
            {
                Call(mb, m.OnEnable);
            }
        }

        /// Wakes the scripts of an object that became active in the hierarchy, and of its active children.
        internal static void Activate(GameObject go)
        {
            if (go.isAsset || go.destroyed)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    return;
                }
                Wake(c);
            }
            foreach (Transform t in go.transform.children.ToArray())
            {
                if (t.go.activeSelf)
                {
                    Activate(t.go);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                // Unity calls OnDisable on enabled scripts before OnDestroy. Here only OnDestroy
                // runs, and only for scripts that were awoken.
                CallOnDestroy(go);
                MarkDestroyed(go);
                go.transform.Detach();
            }
            else if (obj is Transform)
            {
                Debug.LogWarning("Destroying the transform component is not allowed.");
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken && Messages.Of(mb.GetType()).OnDestroy is MethodInfo m)
                {
                    Call(mb, m);
                }
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void CallOnDestroy(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed && Messages.Of(mb.GetType()).OnDestroy is MethodInfo m)
                {
                    Call(mb, m);
                }
            }
            foreach (Transform t in go.transform.children.ToArray())
            {
                CallOnDestroy(t.go);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform t in go.transform.children)
            {
                MarkDestroyed(t.go);
            }
        }

        internal static bool Live(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.enabled && mb.go.activeInHierarchy;
        }

        /// <summary>
        /// Unlike Unity's player loop, this frame has no LateUpdate pass.
        /// </summary>
        internal static void Frame()
        {
            frame++;
            deltaTime = Host.FrameTime * timeScale;
            time += deltaTime;
            realtime += Host.FrameTime;

            for (bool again = true; again;)
            {
                again = false;
                foreach (MonoBehaviour mb in startPending.ToArray())
                {
                    if (!mb.started && Live(mb))
                    {
                        mb.started = true;
                        again = true;
                        if (Messages.Of(mb.GetType()).Start is MethodInfo m)
                        {
                            Call(mb, m);
                        }
                    }
                }
                startPending.RemoveAll(b => b.started || b.destroyed);
            }

            MonoBehaviour[] scripts = ticking.ToArray();
            // Unity caps the catch-up with Time.maximumDeltaTime, but this loop runs every fixed
            // step still owed. For example, a 0.1 s scaled frame with fixedDeltaTime 0.02 runs
            // FixedUpdate five times, however long the frame was.
            while (fixedTime + fixedDeltaTime <= time + Eps)
            {
                fixedTime += fixedDeltaTime;
                inFixed = true;
                foreach (MonoBehaviour mb in scripts)
                {
                    if (mb.started && Live(mb) && Messages.Of(mb.GetType()).FixedUpdate is MethodInfo m)
                    {
                        Call(mb, m);
                    }
                }
                inFixed = false;
            }

            foreach (MonoBehaviour mb in scripts)
            {
                if (mb.started && Live(mb) && Messages.Of(mb.GetType()).Update is MethodInfo m)
                {
                    Call(mb, m);
                }
            }

            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done)
                {
                    continue;
                }
                if (co.owner.destroyed || !co.owner.go.activeInHierarchy)
                {
                    co.done = true;
                }
                else if (co.Ready())
                {
                    Step(co);
                }
            }
            coroutines.RemoveAll(c => c.done);

            foreach (var inv in invokes.ToArray())
            {
                if (inv.due <= time + Eps && invokes.Remove(inv) && !inv.owner.destroyed)
                {
                    Call(inv.owner, inv.method);
                }
            }

            DestroyDue();
            if (pendingScene != null)
            {
                LoadScene();
                DestroyDue();
            }
            objects.RemoveAll(g => g.destroyed);
            ticking.RemoveAll(b => b.destroyed);
        }

        static void DestroyDue()
        {
            for (bool again = true; again;)
            {
                again = false;
                foreach (var d in destroyQueue.ToArray())
                {
                    if (d.due <= time + Eps && destroyQueue.Remove(d))
                    {
                        again = true;
                        if (!d.obj.destroyed)
                        {
                            DestroyNow(d.obj);
                        }
                    }
                }
            }
        }

        static void LoadScene()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad)
                {
                    DestroyNow(go);
                }
            }
            objects.RemoveAll(g => g.destroyed);
            sceneName = name;
            Debug.Log("[Scene] Loaded " + name);
            try
            {
                Host.RaiseSceneLoaded(name);
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        /// Runs a coroutine up to its next yield.
        internal static void Step(Coroutine co)
        {
            co.waitFor = null;
            while (true)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e);
                    co.done = true;
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        co.done = true;
                        return;
                    }
                    continue;
                }
                object y = top.Current;
                co.resumeFrame = frame + 1;
                co.resumeTime = 0;
                if (y is WaitForSeconds w)
                {
                    co.resumeTime = time + w.seconds;
                    return;
                }
                if (y is IEnumerator inner)
                {
                    co.stack.Push(inner);
                    continue;
                }
                if (y is Coroutine other)
                {
                    co.waitFor = other;
                }
                // Unity waits for a yielded AsyncOperation to finish. Here it, like null or any
                // other value that is not a WaitForSeconds, an IEnumerator or a Coroutine, resumes
                // the coroutine on the next frame.
                return;
            }
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null)
                {
                    DestroyNow(go);
                }
            }
            objects.Clear();
            ticking.Clear();
            startPending.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            errors.Clear();
            keys.Clear();
            time = realtime = fixedTime = 0;
            deltaTime = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
            frame = 0;
            pendingScene = null;
            sceneName = "";
        }
    }
}
