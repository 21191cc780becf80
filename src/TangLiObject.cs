/*
 * Stops a falling TangLi piece when it enters a trigger tagged DiMian, or one tagged IceCream
 * whose KeyPoint still accepts TangLi. It sleeps the Rigidbody, makes it kinematic, sets
 * isCollisioned and destroys its Rigidbody and BoxCollider so it stays put. On cream it is also
 * reparented, keeping its world position, under the first child of tranAllIceCreamContent.
 */
using UnityEngine;

public class TangLiObject : MonoBehaviour
{
    public bool isCollisioned = false;

    void OnCollisionEnter(Collision collision)
    {
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "DiMian")
        {
            if (gameObject.GetComponent<Rigidbody>() != null)
            {
                // Destroy only takes effect at frame end, so the body is frozen now to stop
                // further motion this frame.
                gameObject.GetComponent<Rigidbody>().Sleep();
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
            }

            isCollisioned = true;

            Destroy(transform.GetComponent<Rigidbody>());
            Destroy(transform.GetComponent<BoxCollider>());
        }

        if (collider.tag == "IceCream" && collider.GetComponent<KeyPoint>().isCanAddTangLi)
        {
            if (gameObject.GetComponent<Rigidbody>() != null)
            {
                gameObject.GetComponent<Rigidbody>().Sleep();
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
            }

            isCollisioned = true;

            transform.SetParent(SingleMono<ClientApp>.GetInstance().m_kGameControler.tranAllIceCreamContent.GetChild(0), true);

            Destroy(transform.GetComponent<Rigidbody>());
            Destroy(transform.GetComponent<BoxCollider>());
        }
    }
}
