/*
 * Toggles a campfire between burning and put out each time Interaction is called, switching its
 * light and audio source and stopping or playing every particle system in FireParticles. The
 * required collider lets BasicInteraction's layered ray hit it.
 */
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class SimpleCampfire : MonoBehaviour
{

    [Header("Campfire Settings")]
    public EbsPrefab Prefab;
    public AudioSource FireAudioSource;
    public Light FireLight;
    public ParticleSystem[] FireParticles;

    /// <summary>
    /// IsPutOut starts false, so the first Interaction puts the fire out: it switches the light,
    /// sound and particles off.
    /// </summary>
    private bool IsPutOut;


    public void Interaction()
    {
        IsPutOut = !IsPutOut;

        if (IsPutOut)
        {
            // The light and audio source are optional and are skipped when unset; the particle
            // array is used as it is.
            if (FireLight != null)
            {
                FireLight.enabled = false;
            }


            if (FireAudioSource != null)
            {
                FireAudioSource.enabled = false;
            }

            foreach (ParticleSystem FireParticle in FireParticles)
            {
                FireParticle.Stop();
            }
        }
        else
        {
            if (FireLight != null)
            {
                FireLight.enabled = true;
            }


            if (FireAudioSource != null)
            {
                FireAudioSource.enabled = true;
            }

            foreach (ParticleSystem FireParticle in FireParticles)
            {
                FireParticle.Play();
            }
        }
    }
}
