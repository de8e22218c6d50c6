/*
 * Drives one fence's glow and particles, fading the material's emission up or down as the barrier
 * turns on or off. Initialize must run first: it caches the material and its authored emission,
 * then starts the fence dark with particles hidden.
 */
using ZenveVik.Interfaces.Triggers;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeBarrierFence : MonoBehaviour, IInitializable
    {
        [SerializeField]
        private MeshRenderer mesh;

        [SerializeField]
        private ParticleSystem particle;

        private Material matFence;

        private float baseMatIntensity;

        void IInitializable.Initialize()
        {
            matFence = mesh.material;
            baseMatIntensity = matFence.GetFloat("_EmissionIntensity");
            matFence.SetFloat("_EmissionIntensity", 0f);
            particle.gameObject.SetActive(value: false);
        }

        public void Enable()
        {
            particle.gameObject.SetActive(value: true);
            particle.Play();
            matFence.DOKill();
            matFence.DOFloat(baseMatIntensity, "_EmissionIntensity", 0.3f);
        }

        public void Disable()
        {
            // Stops emitting so existing particles die out, and fades the glow more slowly than
            // Enable brightens it.
            particle.Stop(true, ParticleSystemStopBehavior.StopEmitting);
            matFence.DOKill();
            matFence.DOFloat(0f, "_EmissionIntensity", 1.5f);
        }
    }
}
