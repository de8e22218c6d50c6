/*
 * Controls two groups of particle systems, one found under particle and one under an optional
 * particle2. Both groups are stopped on Start. Enable and Disable play or stop the first group,
 * and Enable2 and Disable2 do the same for the second.
 */
using UnityEngine;

public class ParticleManager: MonoBehaviour
{
    public GameObject particle;
    public GameObject particle2;
    /// <summary>
    /// These arrays are filled in Awake. particles2 stays null when particle2 is unset, which is
    /// why the group-two methods check particle2 first.
    /// </summary>
    ParticleSystem[] particles; 
    ParticleSystem[] particles2; 

    void Awake()
    {
        // The true flag includes systems on inactive children.
        this.particles = this.particle.GetComponentsInChildren<ParticleSystem>(true);
        if(this.particle2 != null)
        { 
        this.particles2 = this.particle2.GetComponentsInChildren<ParticleSystem>(true);
        }
    }

    /// <summary>
    /// Both groups stay idle after Start. An Enable call made between Awake and Start would be
    /// undone here.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < this.particles.Length; i++)
        {
            ParticleSystem part = this.particles[i];
            part.Stop();
        }
        if(this.particle2 != null)
        { 
            for (int i = 0; i < this.particles2.Length; i++)
            {
                ParticleSystem part = this.particles2[i];
                part.Stop();
            }
        }
    }

    /// <summary>
    /// Plays each collected system in the first group.
    /// </summary>
    public void Enable()
    {
        for (int i = 0; i < this.particles.Length; i++)
        {
            ParticleSystem part = this.particles[i];
            part.Play();
        }
    }

    public void Disable()
    {
        for (int i = 0; i < this.particles.Length; i++)
        {
            ParticleSystem part = this.particles[i];
            part.Stop();
        }
    }

    /// <summary>
    /// Does nothing when particle2 is unset.
    /// </summary>
    public void Enable2()
    {
        if (this.particle2 != null)
        { 
            for (int i = 0; i < this.particles2.Length; i++)
            {
                ParticleSystem part = this.particles2[i];
                part.Play();
            }
        }
    }

    public void Disable2()
    {
        if(this.particle2 != null)
        { 
            for (int i = 0; i < this.particles2.Length; i++)
            {
                ParticleSystem part = this.particles2[i];
                part.Stop();
            }
        }
    }
}
