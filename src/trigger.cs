/*
 * When the collider named Chameleon enters, plays the sound and particle effect, then ignores
 * further entries for seven seconds.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class trigger : MonoBehaviour
{
    public AudioClip Sound;
    public AnimationClip AnimationToPlay;
    public ParticleSystem ParticleEffect;

    private bool delay;

    public virtual void Start()
    {
        // OnTriggerEnter plays this clip through the attached AudioSource.
        audio.clip = Sound;
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider trigger)
    {
        if (trigger.name == "Chameleon" && !delay)
        {
            delay = true;
            audio.Play();
            ParticleEffect.Play();

            yield return new WaitForSeconds(7);

            delay = false;
        }
    }
}
