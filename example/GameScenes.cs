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
        PrefabParts();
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

    /// <summary>
    /// The prefabs are not in the repository either: their blank placeholders get the parts that the
    /// game's code counts on finding in them (the finish panels' stars, items and boxes, first children).
    /// </summary>
    static void PrefabParts()
    {
        GameFinishPanel finish = Resources.Load<GameFinishPanel>("Prefab/UI/GameFinishPanel");
        finish.starGos = System.Array.ConvertAll(Parts<Transform>(finish, 3), t => t.gameObject);
        finish.useSkinGetItems = Parts<GameFinishGetItem>(finish, 3);
        LevelFinish stage = Resources.Load<LevelFinish>("Prefab/UI/LevelFinish");
        stage.smallLevelItems = Parts<SmallLevelItem>(stage, 5);
        EspecialCustomFinish especial = Resources.Load<EspecialCustomFinish>("Prefab/UI/EspecialCustomFinish");
        especial.rewardBoxs = Parts<CustomRewardBox>(especial, 3);
        foreach (CustomRewardBox box in especial.rewardBoxs)
        {
            Parts<Transform>(box.imageGetIcon, 1);
        }
        Parts<Transform>(especial.imageBastPrize, 1);
    }

    static int parts;

    static T[] Parts<T>(Component prefab, int count) where T : Component
    {
        T[] items = new T[count];
        for (int i = 0; i < count; i++)
        {
            items[i] = Resources.Load<T>("Parts/" + parts++);
            items[i].transform.SetParent(prefab.transform, false);
        }
        return items;
    }

    static GameObject Placeholder(string name)
    {
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("Scenes/" + name));
        go.name = name;
        return go;
    }
}
