/*
 * Drives the generator's visuals. Initialize fetches the idle and explosion VFX, records the
 * material's emission intensity and the light's intensity, then sets both to zero. Enable fades
 * them back up, Disable fades them down, and Destroy plays the explosion. All three use fields set
 * in Initialize, so it must run first.
 */
using UnityEngine;
using DG.Tweening;
using ZenveVik.AssetLibrary;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;

using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Entities {
    public class NodeGeneratorModel : NodeRenderer3DModel, IInitializable {

        [SerializeField]
        private Transform vfxExplosionContainer;
        [SerializeField]
        private MeshRenderer meshGenerator;
        [SerializeField]
        private Light lightGenerator;
        private Material matGenerator;

        private float baseMatIntensity;
        private float baseLightIntensity;
        private VFX vfxIdle;
        private VFX vfxExplosion;

        void IInitializable.Initialize () {
            this.vfxIdle = VFXManager.Get<VFX> (AssetLibrary.Get<VFXLibrary> ().necronGeneratorIdle);
            this.vfxIdle.gameObject.SetActive (false);
            this.vfxIdle.transform.SetParent (this.transform);
            this.vfxIdle.transform.localPosition = Vector3.zero;

            this.vfxExplosion = VFXManager.Get<VFX> (AssetLibrary.Get<VFXLibrary> ().necronPropDestroyed);
            this.vfxExplosion.gameObject.SetActive (false);
            this.vfxExplosion.transform.SetParent (this.vfxExplosionContainer);
            this.vfxExplosion.transform.localPosition = Vector3.zero;

            // Renderer.material returns this renderer's own material instance, so fading its
            // emission does not touch other meshes sharing the asset.
            this.matGenerator = this.meshGenerator.material;
            this.baseMatIntensity = this.matGenerator.GetFloat ("_EmissionIntensity");
            this.matGenerator.SetFloat ("_EmissionIntensity", 0);

            this.baseLightIntensity = this.lightGenerator.intensity;
            this.lightGenerator.intensity = 0;
        }

        public void Enable () {
            this.vfxIdle.gameObject.SetActive (true);
            this.vfxIdle.Play ();

            // DOKill stops any running tween on the same target first, so a quick Enable after
            // Disable (or the reverse) does not leave two tweens fighting. Fading in takes 0.3
            // seconds.
            this.lightGenerator.DOKill ();
            this.lightGenerator.DOIntensity (this.baseLightIntensity, 0.3f);

            this.matGenerator.DOKill ();
            this.matGenerator.DOFloat (this.baseMatIntensity, "_EmissionIntensity",
                0.3f);
        }

        public void Disable () {
            // Fading out takes 1.5 seconds, five times longer than fading in. The idle VFX is
            // stopped but its object stays active.
            this.vfxIdle.Stop (-1);

            this.lightGenerator.DOKill ();
            this.lightGenerator.DOIntensity (0, 1.5f);

            this.matGenerator.DOKill ();
            this.matGenerator.DOFloat (0, "_EmissionIntensity",
                1.5f);
        }

        public void Destroy () {
            // The explosion VFX sits under vfxExplosionContainer, so it plays at that point rather
            // than at the model's origin.
            this.vfxExplosion.gameObject.SetActive (true);
            this.vfxExplosion.Play ();
        }
    }
}
