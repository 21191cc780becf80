using System.Collections.Generic;

namespace PathologicalGames
{
    /// <summary>
    /// The SpawnPools by name. Each SpawnPool adds itself under its GameObject's name in Awake.
    /// </summary>
    public class SpawnPoolsDict : Dictionary<string, SpawnPool>
    {
    }
}
