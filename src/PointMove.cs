/*
 * Slides the object toward targetPos in local space at 4 units per second once isMove is set.
 * Vector3.MoveTowards caps each step at the remaining distance, so it lands exactly on the target
 * and then stops moving.
 */
using UnityEngine;
using DG.Tweening;

public class PointMove : MonoBehaviour
{
    [HideInInspector]
    public bool isMove = false;

    [HideInInspector]
    public Vector3 targetPos;
    Rigidbody rigidbody;

    private float speed = 4f;

    // Use this for initialization
    void Start()
    {
        rigidbody = transform.GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!isMove)
        {
            return;
        }

        if (transform.localPosition == targetPos)
        {
            return;
        }

        float maxStep = speed * Time.deltaTime;

        gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, targetPos, maxStep);
    }

    private void FixedUpdate()
    {


    }
}
