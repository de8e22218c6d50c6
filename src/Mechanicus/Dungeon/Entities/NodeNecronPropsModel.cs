/*
 * Drives a prop's visuals. Initialize prepares a hidden explosion effect and takes the mesh's
 * material. Disable turns emission, light and particles off at once. Scan fades light and emission
 * to zero over 1.5 seconds and stops particle emission. Destroy does the same fade and also plays
 * the explosion. Mesh, light and particle are optional and null-checked, but the explosion effect
 * is not.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeNecronPropsModel : NodeRenderer3DModel, IInitializable
    {
        [SerializeField] private Transform vfxExplosionContainer;
        [SerializeField] private MeshRenderer mesh;
        [SerializeField] private ParticleSystem particle;
        [SerializeField] private Light light;

        private Material mat;
        private VFX vfxExplosion;
        
        void IInitializable.Initialize()
        {
            vfxExplosion = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().necronPropDestroyed);
            vfxExplosion.gameObject.SetActive(false);
            vfxExplosion.transform.SetParent(vfxExplosionContainer);
            vfxExplosion.transform.localPosition = Vector3.zero;

            if (mesh != null)
            {
                // mesh.material gives a per-renderer material instance, so emission changes affect
                // only this prop.
                mat = mesh.material;
            }
        }

        public void Disable()
        {
            if (mat != null)
            {
                mat.SetFloat("_EmissionIntensity", 0);
            }

            if (light != null)
            {
                light.intensity = 0;
            }

            if (particle != null)
            {
                particle.gameObject.SetActive(false);
            }
        }
        
        public void Scan()
        {
            if (light != null)
            {
                // DOKill cancels earlier tweens on the same target, so repeated Scan or Destroy
                // calls do not compete.
                light.DOKill();
                light.DOIntensity(0, 1.5f);
            }

            if (mat != null)
            {
                mat.DOKill();
                mat.DOFloat(0, "_EmissionIntensity", 1.5f);
            }
            
            if (particle != null)
            {
                // StopEmitting, with children included, stops new particles while existing ones
                // finish their lifetime.
                particle.Stop(true, ParticleSystemStopBehavior.StopEmitting);
            }
        }

        public void Destroy()
        {
            if (light != null)
            {
                light.DOKill();
                light.DOIntensity(0, 1.5f);
            }

            if (mat != null)
            {
                mat.DOKill();
                mat.DOFloat(0, "_EmissionIntensity", 1.5f);
            }
            
            // The explosion was hidden in Initialize, so Destroy requires Initialize to have run
            // first.
            vfxExplosion.gameObject.SetActive(true);
            vfxExplosion.Play();

            if (particle != null)
            {
                particle.Stop(true, ParticleSystemStopBehavior.StopEmitting);
            }
        }
    }
}
