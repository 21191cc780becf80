// Stand-in for the rope mesh renderer (the piped cream): holds the settings the game sets, draws nothing.
using UnityEngine;

public class RopeRenderer : MonoBehaviour
{
    public float Radius;
    public Material Material;
    public int EdgeCount;
    public int EdgeDetail;
    public float EdgeIndent;
    public int StrandCount;
    public float StrandOffset;
    public float StrandTwist;
}
