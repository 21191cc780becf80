using UnityEngine;

/// <summary>
/// Guide pointer over the price of the skin to buy on the first shop visit; the shop shows,
/// hides and destroys it.
/// </summary>
public class ShopNewTips : MonoBehaviour
{
}
