/*
 * Animates one fence of a barrier. Initialize takes the renderer's material instance, stores its
 * emission intensity, and starts it dark with the particles hidden. Enable and Disable then tween
 * the emission between zero and that stored value.
 */
using DG.Tweening;
using UnityEngine;
using Sirenix.OdinInspector;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeBarrierWallFence : MonoBehaviour, IInitializable
    {
        [SerializeField]
        MeshRenderer mesh;

        [SerializeField]
        ParticleSystem particle;

        Material matFence;

        float baseMatIntensity;

        void IInitializable.Initialize()
        {
            matFence = mesh.material;
            baseMatIntensity = matFence.GetFloat("_EmissionIntensity");
            matFence.SetFloat("_EmissionIntensity", 0);

            particle.gameObject.SetActive(false);
        }

        public void Enable()
        {
            particle.gameObject.SetActive(true);
            particle.Play();


            matFence.DOKill();
            matFence.DOFloat(baseMatIntensity, "_EmissionIntensity", .3f);
        }
        public void Disable()
        {
            // StopEmitting lets the particles already alive die out, and the 1.5 s fade-out is
            // slower than the 0.3 s fade-in.
            particle.Stop(true, ParticleSystemStopBehavior.StopEmitting);


            matFence.DOKill();
            matFence.DOFloat(0, "_EmissionIntensity", 1.5f);
        }

    }
}
