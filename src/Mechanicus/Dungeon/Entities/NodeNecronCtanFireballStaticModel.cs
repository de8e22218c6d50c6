/*
 * Pre-spawns the destruction explosion effect during initialization, hidden and placed at the
 * origin of the explosion container, and reveals and plays it when Destroy is called.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeNecronCtanFireballStaticModel : NodeRenderer3DModel, IInitializable
    {
        [SerializeField] private Transform vfxExplosionContainer;
        
        private VFX vfxExplosion;
        
        void IInitializable.Initialize()
        {
            vfxExplosion = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().necronPropDestroyed);
            vfxExplosion.gameObject.SetActive(false);
            vfxExplosion.transform.SetParent(vfxExplosionContainer);
            vfxExplosion.transform.localPosition = Vector3.zero;
        }

        public void Destroy()
        {
            // Destroy depends on Initialize having run first, because that is where vfxExplosion
            // is assigned.
            vfxExplosion.gameObject.SetActive(true);
            vfxExplosion.Play();
        }
    }
}
