/*
 * Each late update, removes the legacy emitter's particles whose energy exceeds burstEnergy,
 * spawning explosionObject at each one's position when it is set.
 */
using UnityEngine;

[System.Serializable]
public class findcollideparticles : MonoBehaviour
{
    public float burstEnergy = 10f;
    public Transform explosionObject;
    
    public virtual void LateUpdate ()
    {
        Particle[] Particles;
        Particles = particleEmitter.particles;
        var remainingIndices = new int[Particles.Length];
        var j = 0;
        for(var i = 0;i < particleEmitter.particleCount;i += 1)
        {
            if(Particles[i].energy > burstEnergy)
            {
                Particles[i].color = Color.yellow;
                if(explosionObject)
                    Instantiate(explosionObject,Particles[i].position,Quaternion.identity);
            }
            else
            {
                // Kept indices are packed in order: with burstEnergy 10 and energies 12, 5 and 11,
                // only index 1 remains, so the emitter is left with one particle.
                remainingIndices[j++] = i;
            }
        }
        var Remaining = new Particle[j];
        for(var i = 0;i < j;i += 1)
        {
            Remaining[i] = Particles[remainingIndices[i]];
        }
        particleEmitter.particles = Remaining;
    }

    public virtual void Main()
    {
    }
}
