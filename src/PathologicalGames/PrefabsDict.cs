using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    /// <summary>
    /// A SpawnPool's prefabs by prefab name.
    /// </summary>
    public class PrefabsDict : Dictionary<string, Transform>
    {
    }
}
