using UnityEngine;

/// <summary>
/// Guide pointer to the shop's close button after the guided purchase. Nothing keeps it, so it
/// removes itself after a few seconds (or goes with the shop when that closes first).
/// </summary>
public class ShopNewTipsClose : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject, 3f);
    }
}
