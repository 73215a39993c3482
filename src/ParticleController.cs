/*
 * Spawns named particle effects from a pool at a world position and returns each to the pool three
 * seconds later. Awake sets the static Instance and Start fetches the pool, so calling PlayEffect
 * before Start finds no pool.
 */
using System.Collections;
using UnityEngine;
using PathologicalGames;
using DG.Tweening;


public class ParticleController : MonoBehaviour
{
    public static ParticleController Instance;

    SpawnPool particlePool;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        particlePool = PoolManager.Pools["UIParticlePool"];
    }

    public void PlayEffect(ParticleType particleType, Vector3 position)
    {
        if (QualitySetting.deviceQualityLevel == DeviceQualityLevel.Low) return;
        // The pool needs a prefab named exactly as the enum member's name.
        Transform effectContainer = particlePool.Spawn(particleType.ToString());
        effectContainer.position = position;
        effectContainer.GetComponent<ParticleSystem>().Play();

        if (effectContainer.GetComponent<ParticleSystem>().shape.enabled)
        {
            if (effectContainer.GetComponent<ParticleSystem>().shape.shapeType == ParticleSystemShapeType.Cone)
            {
                // Unity's shape module writes through to the live system, so setting arc on this
                // copy takes effect.
                var particleShape = effectContainer.GetComponent<ParticleSystem>().shape;
                particleShape.arc = 360f;
            }
        }

        StartCoroutine(StopEffect(effectContainer));
    }

    IEnumerator StopEffect(Transform particleTran)
    {
        // The delay is fixed, so longer effects are cut off when they are despawned.
        yield return new WaitForSeconds(3f);
        particlePool.Despawn(particleTran);
    }
}
