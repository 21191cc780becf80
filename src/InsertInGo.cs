/*
 * Component storing start and end positions and a speed; it has no methods.
 */
using UnityEngine;

public class InsertInGo : MonoBehaviour
{
    public Vector3 startPos;

    public Vector3 endPos;

    public float speed;
}
