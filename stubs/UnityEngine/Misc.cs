// Stand-in for the Unity engine (UnityEngine.Time, Debug, Application, Input, attributes, enums and small classes).
using System;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Frame step times timeScale (fixedDeltaTime inside FixedUpdate).</summary>
        public static float deltaTime => Runtime.inFixed ? Runtime.fixedDeltaTime : Runtime.deltaTime;

        public static float realtimeSinceStartup => (float)Runtime.realtime;

        public static float timeScale
        {
            get { return Runtime.timeScale; }
            set { Runtime.timeScale = Math.Max(0f, value); }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("[Warning] " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("[Error] " + message);
        }
    }

    public static class Application
    {
        public static NetworkReachability internetReachability { get; set; }

        /// <summary>
        /// This is the application's base directory in this stub, while Unity points to the game's
        /// data folder.
        /// </summary>
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');

        public static int targetFrameRate { get; set; }

        /// <summary>The player's language; the setter is stand-in only, so tests can switch it.</summary>
        public static SystemLanguage systemLanguage { get; set; }

        internal static void ResetDefaults()
        {
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            targetFrameRate = -1;
            systemLanguage = SystemLanguage.English;
        }

        static Application()
        {
            ResetDefaults();
        }
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;

        /// <summary>True while the host holds the key (Host.SetKey).</summary>
        public static bool GetKey(KeyCode key)
        {
            return Runtime.keys.Contains(key);
        }
    }

    public sealed class RectTransformUtility
    {
        /// <summary>Plain projection: the world position's x and y.</summary>
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            // The camera is ignored in this stub, while Unity projects the point through it when
            // one is given.
            return new Vector2(worldPoint.x, worldPoint.y);
        }

        /// <summary>The screen point minus the rect's world position.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // The rect's rotation and scale and the camera are ignored, and the result is always
            // true, while Unity maps the point onto the rect's plane and returns false when it
            // misses that plane.
            Vector3 p = rect.position;
            localPoint = new Vector2(screenPoint.x - p.x, screenPoint.y - p.y);
            return true;
        }
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Return = 13,
        Escape = 27,
        Space = 32,
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    public enum SystemLanguage
    {
        Arabic = 1,
        Chinese = 6,
        English = 10,
        French = 14,
        German = 15,
        Japanese = 22,
        Korean = 23,
        Portuguese = 28,
        Russian = 30,
        Spanish = 34,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42,
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    public class Collision
    {
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
