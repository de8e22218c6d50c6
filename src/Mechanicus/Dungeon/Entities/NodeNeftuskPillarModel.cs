/*
 * Drives the pillar's generator visuals: an idle VFX, an explosion VFX, an emissive material and a
 * light. Initialize fetches both effects, parents and hides them, then stores the material
 * emission and the light intensity before zeroing both, so the generator starts dark. Enable fades
 * back to the stored values in 0.3 s, Disable fades to zero over 1.5 s, and Destroy plays the
 * explosion and then calls Disable. All three need Initialize to have run first, because they use
 * the fields it sets.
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
    public class NodeNeftuskPillarModel : NodeRenderer3DModel, IInitializable
    {
        #region --- REFS ---

        [SerializeField]
        private Transform vfxExplosionContainer;
        [SerializeField]
        private MeshRenderer meshGenerator;
        [SerializeField]
        private Light lightGenerator;

        #endregion

        #region --- DATA ---

        private Material matGenerator;
        private float baseMatIntensity;
        private float baseLightIntensity;

        private VFX vfxIdle;
        private VFX vfxExplosion;

        #endregion

        #region --- UNITY ---

        void IInitializable.Initialize()
        {
            this.vfxIdle = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().necronGeneratorIdle);
            this.vfxIdle.gameObject.SetActive(false);
            this.vfxIdle.transform.SetParent(this.transform);
            this.vfxIdle.transform.localPosition = Vector3.zero;

            this.vfxExplosion = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().necronPropDestroyed);
            this.vfxExplosion.gameObject.SetActive(false);
            this.vfxExplosion.transform.SetParent(this.vfxExplosionContainer);
            this.vfxExplosion.transform.localPosition = Vector3.zero;

            // Renderer.material returns a per-renderer instance, so tweening its emission affects
            // only this pillar.
            this.matGenerator = this.meshGenerator.material;
            // These base values are captured before zeroing; Enable fades back to them.
            this.baseMatIntensity = this.matGenerator.GetFloat("_EmissionIntensity");
            this.matGenerator.SetFloat("_EmissionIntensity", 0);

            this.baseLightIntensity = this.lightGenerator.intensity;
            this.lightGenerator.intensity = 0;
        }

        #endregion

        #region --- API ---

        public void Enable()
        {
            this.vfxIdle.gameObject.SetActive(true);
            this.vfxIdle.Play();

            // DOKill stops any running tween on the same target, so quick Enable and Disable calls
            // don't fight over the intensity.
            this.lightGenerator.DOKill();
            this.lightGenerator.DOIntensity(this.baseLightIntensity, 0.3f);

            this.matGenerator.DOKill();
            this.matGenerator.DOFloat(this.baseMatIntensity, "_EmissionIntensity", 0.3f);
        }

        public void Disable()
        {
            this.vfxIdle.Stop(-1);

            this.lightGenerator.DOKill();
            this.lightGenerator.DOIntensity(0, 1.5f);

            this.matGenerator.DOKill();
            this.matGenerator.DOFloat(0, "_EmissionIntensity", 1.5f);
        }

        public void Destroy()
        {
            this.vfxExplosion.gameObject.SetActive(true);
            this.vfxExplosion.Play();

            // Destroy reuses Disable, so the light and emission fade out while the explosion
            // plays.
            this.Disable();
        }

        #endregion
    }
}
