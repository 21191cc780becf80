/*
 * Rocks the object on its local z axis over and over. Each cycle waits 0.5 s, tilts to 5°, swings
 * to -5°, goes back to 5° and settles at 0, with each step chained in the previous tween's
 * OnComplete. One cycle takes 1.5 s.
 */
using UnityEngine;
using DG.Tweening;

public class BoxIconShake : MonoBehaviour
{
    void Start()
    {
        LeftAndRightShake();
    }

    void LeftAndRightShake()
    {
        this.transform.DOLocalRotate(new Vector3(0,0,5),0.2f).SetDelay(0.5f).OnComplete(()=>
        {
            this.transform.DOLocalRotate(new Vector3(0,0,-5),0.3f).OnComplete(()=>
            {
                this.transform.DOLocalRotate(new Vector3(0,0,5),0.3f).OnComplete(()=>
                {
                    this.transform.DOLocalRotate(new Vector3(0, 0 ,0),0.2f).OnComplete(()=>
                    {
                        LeftAndRightShake();
                    });
                });
            });
        });
    }
}
