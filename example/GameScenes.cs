// The host's part of the start: Unity builds each scene from its scene file, and those files are not in
// the repository. Here each scene's root objects are made as blank placeholders on the Unity stand-in,
// whose inspector fields it fills with blank children, as a prefab with no asset would be.
using PathologicalGames;
using UnityEngine;

public static class GameScenes
{
    /// <summary>
    /// Loads the first scene (the loading page) and builds each scene the game loads after it.
    /// </summary>
    public static FirstLoadingPage StartFirstScene()
    {
        Host.SceneLoaded -= Build;
        Host.SceneLoaded += Build;
        FirstLoadingPage page = Placeholder("FirstLoadingPage").GetComponent<FirstLoadingPage>();
        page.logoKey = "@1054";
        return page;
    }

    static void Build(string sceneName)
    {
        switch (sceneName)
        {
            case "GameScene":
                // The kept root: ClientApp keeps it over the later scene loads.
                GameObject root = Placeholder("GameScene");
                GameObject pool = new GameObject("Prefabs");
                pool.transform.SetParent(root.transform, false);
                pool.AddComponent<SpawnPool>();
                root.GetComponent<GameInitialization>();
                root.GetComponent<ClientApp>();
                root.GetComponent<AdsManager>();
                root.GetComponent<BackKeyController>();
                break;
            case "TapToStartScene":
                Placeholder("SceneModelContent").GetComponent<SceneModelContent>();
                break;
            case "ShowSceneCar":
            case "ShowSceneRoom":
                string rootName = sceneName == "ShowSceneCar" ? "MainSceneRootCar" : "MainSceneRootRoom";
                GameObject mainRoot = Placeholder(rootName);
                new GameObject("Map01_Customer").transform.SetParent(mainRoot.transform, false);
                foreach (string node in sceneName == "ShowSceneCar" ? CarNodes() : RoomNodes())
                {
                    new GameObject(node.Split('/')[1]).transform.SetParent(mainRoot.transform, false);
                }
                Placeholder("SceneModelContent").GetComponent<SceneModelContent>();
                if (sceneName == "ShowSceneCar")
                {
                    mainRoot.GetComponent<MainSceneRootCar>();
                }
                else
                {
                    mainRoot.GetComponent<MainSceneRootRoom>();
                }
                break;
        }
    }

    static System.Collections.Generic.IEnumerable<string> CarNodes()
    {
        foreach (CarMainSkin skin in CarMainSkin.Lis())
        {
            yield return skin.skinpath;
        }
    }

    static System.Collections.Generic.IEnumerable<string> RoomNodes()
    {
        foreach (RoomMainSkin skin in RoomMainSkin.Lis())
        {
            yield return skin.skinpath;
        }
    }

    static GameObject Placeholder(string name)
    {
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("Scenes/" + name));
        go.name = name;
        return go;
    }
}
