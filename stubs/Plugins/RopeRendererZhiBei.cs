// Stand-in for the paper-cup rope mesh renderer (cupcake and coffee cream): holds the settings the game sets, draws nothing.
using UnityEngine;

public class RopeRendererZhiBei : MonoBehaviour
{
    public float Radius;
    public Material Material;
    public int currentAllPointCount;
    public int currentCreatedPointCount;

    /// <summary>Freezes the finished cream: marks its object static.</summary>
    public void SetGameObjectStatic()
    {
        gameObject.isStatic = true;
    }
}
