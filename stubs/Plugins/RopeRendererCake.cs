// Stand-in for the cake rope mesh renderer (point-path dabs): holds the settings the game sets, draws nothing.
using UnityEngine;

public class RopeRendererCake : MonoBehaviour
{
    public float Radius;
    public Material Material;
}
