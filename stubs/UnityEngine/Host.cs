// Stand-in for the Unity engine (the player that hosts the game): drives frames and gives input; stand-in only, not in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Unscaled length of one frame in seconds.</summary>
        public const float FrameTime = 0.02f;

        /// <summary>Raised after a scene load, so the host can build that scene's objects.</summary>
        public static event Action<string> SceneLoaded;

        /// <summary>Name of the last loaded scene.</summary>
        public static string SceneName => Runtime.sceneName;

        /// <summary>Exceptions thrown by script messages, coroutines and invokes since the last Reset.</summary>
        public static List<Exception> Errors => Runtime.errors;

        /// <summary>Destroys every object and clears time, input, pending work and errors; PlayerPrefs then use the given file (null = a fresh empty temp file).</summary>
        public static void Reset(string playerPrefsFile = null)
        {
            Runtime.Reset();
            Random.rng = new System.Random(12345);
            Resources.Clear();
            Application.ResetDefaults();
            Input.multiTouchEnabled = true;
            PlayerPrefs.Use(playerPrefsFile ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "playerprefs-" + Guid.NewGuid().ToString("N") + ".json"));
        }

        /// <summary>Runs one frame: Start for new scripts, FixedUpdate, Update, coroutines, invokes, then delayed destroys and a pending scene load.</summary>
        public static void Frame()
        {
            Runtime.Frame();
        }

        /// <summary>Runs frames for that many seconds (counted in unscaled frame steps).</summary>
        public static void Run(float seconds)
        {
            for (int i = Frames(seconds); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>Runs frames until done() or the time is up; returns done().</summary>
        public static bool RunUntil(Func<bool> done, float maxSeconds)
        {
            for (int i = Frames(maxSeconds); i > 0 && !done(); i--)
            {
                Frame();
            }
            return done();
        }

        static int Frames(float seconds)
        {
            return (int)Math.Ceiling(seconds / FrameTime - 1e-4);
        }

        /// <summary>Holds or releases a key for Input.GetKey.</summary>
        public static void SetKey(KeyCode key, bool held)
        {
            if (held)
            {
                Runtime.keys.Add(key);
            }
            else
            {
                Runtime.keys.Remove(key);
            }
        }

        /// <summary>Calls OnMouseDown on every enabled script of an active object.</summary>
        public static void MouseDown(GameObject go)
        {
            Mouse(go, true);
        }

        /// <summary>Calls OnMouseUp on every enabled script of an active object.</summary>
        public static void MouseUp(GameObject go)
        {
            Mouse(go, false);
        }

        static void Mouse(GameObject go, bool down)
        {
            if (go == null || go.isAsset || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && Runtime.Live(mb))
                {
                    Messages m = Messages.Of(mb.GetType());
                    if ((down ? m.OnMouseDown : m.OnMouseUp) is System.Reflection.MethodInfo method)
                    {
                        Runtime.Call(mb, method);
                    }
                }
            }
        }

        internal static void RaiseSceneLoaded(string name)
        {
            SceneLoaded?.Invoke(name);
        }
    }
}
