/*
 * Destroys its object after its longest child particle system should have finished.
 */
using UnityEngine;

public class EffectDestroyByTime : MonoBehaviour
{
    /// <summary>
    /// 特效开始的播放的时间.
    /// </summary>
    private float effectPlayTime = 0f;

    /// <summary>
    /// 自动destroyeffect.
    /// </summary>
    public void AutoDestroyEffect()
    {
        
        
        ParticleSystem[] particleSystems = GetComponentsInChildren<ParticleSystem>();
        if (particleSystems == null || particleSystems.Length <= 0)
        {
            
            return;
        }

        for (int i = 0; i < particleSystems.Length; i++)
        {
            // Start delay plus lifetime, so a delay of 0.5 and a lifetime of 2 give 2.5; the
            // largest such sum is kept.
            float particleSystemPlayTime = particleSystems[i].main.startDelayMultiplier + particleSystems[i].main.startLifetimeMultiplier;
            if (particleSystemPlayTime > effectPlayTime)
            {
                effectPlayTime = particleSystemPlayTime;

            }
        }
        // Adds half a second of margin after that longest time.
        Destroy(gameObject, effectPlayTime+0.5f);

    }
}
