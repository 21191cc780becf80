// Stand-in for the Unity engine (UnityEngine.SceneManagement.SceneManager): a load at the end of the frame keeps only DontDestroyOnLoad objects.
namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        /// <summary>Loads the scene at the end of the frame (scene files are not in the repository; Host.SceneLoaded builds its objects).</summary>
        public static void LoadScene(string sceneName)
        {
            Runtime.pendingScene = sceneName;
        }
    }
}

namespace UnityEngine.Networking
{
    // Namespace placeholder: src has `using UnityEngine.Networking;` but uses nothing from it.
    internal class NetworkingPlaceholder
    {
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    // Namespace placeholder: src has `using UnityEngine.SocialPlatforms.Impl;` but uses nothing from it.
    internal class SocialPlatformsPlaceholder
    {
    }
}
