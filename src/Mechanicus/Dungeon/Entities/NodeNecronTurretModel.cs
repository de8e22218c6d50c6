/*
 * Handles the turret's visuals and sound. Initialize spawns a hidden explosion VFX, records the
 * mesh's emission intensity and then zeroes it, finds the owning INode and prepares the
 * rotation-start sound. Enable fades the glow in and starts an endless chain of random pivot
 * turns. Disable fades the glow out and halts the turns, and Destroy plays the death sound and
 * explosion. Initialize must run first, because every other member reads the fields it sets.
 */
using System;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using DG.Tweening;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.Utils.Fmod;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeNecronTurretModel : NodeRenderer3DModel, IInitializable, IFmodAttachable
    {
        [SerializeField]
        private Transform vfxExplosionContainer;
        [SerializeField]
        private MeshRenderer mesh;
        /// <summary>
        /// Material whose _EmissionIntensity is faded between 0 and baseMatIntensity.
        /// </summary>
        private Material matMesh;
        private float baseMatIntensity;

        /// <summary>
        /// Parented under vfxExplosionContainer and kept inactive until Destroy.
        /// </summary>
        private VFX vfxExplosion;
        
        private INode iNode;
        private FmodEventInstance sfxRotationStart;
        /// <summary>
        /// Per-frame callbacks added through IFmodAttachable; Update calls them with the frame's
        /// delta time.
        /// </summary>
        private Action<float> OnUpdate;
        
        void IInitializable.Initialize()
        {
            vfxExplosion = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().necronPropDestroyed);
            vfxExplosion.gameObject.SetActive(false);
            vfxExplosion.transform.SetParent(vfxExplosionContainer);
            vfxExplosion.transform.localPosition = Vector3.zero;
            matMesh = mesh.material;
            // The authored intensity is kept so Enable can fade back to it after starting dark.
            baseMatIntensity = matMesh.GetFloat("_EmissionIntensity");
            matMesh.SetFloat("_EmissionIntensity", 0);
            iNode = GetComponentInParent<INode>();
            sfxRotationStart = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/TOURELLE_NECRON/M_Anim_TourelleN_Move_Start", this);
        }

        public void Enable()
        {
            // Kills any running fade so an earlier Disable tween cannot fight this one.
            matMesh.DOKill();
            // Fades the glow in over 0.3 seconds.
            matMesh.DOFloat(baseMatIntensity, "_EmissionIntensity", 0.300000011920929f);
            
            StartRotation();
        }

        public void StartRotation()
        {
            // Random turn between -120 and 120 degrees. For example, 90 degrees at 45 degrees per
            // second takes 2 seconds after a delay of 0.5 to 1.5 seconds.
            var randomPct = UnityEngine.Random.Range(-120f, 120f);

            iNode.GetPivot().DOKill();
            // Speed-based, so 45 is degrees per second. The turn is added relative to the pivot's
            // local axis, and the start sound plays when the delay ends.
            iNode.GetPivot().transform.DORotate(Vector3.up * randomPct, 45f, RotateMode.LocalAxisAdd).SetSpeedBased(true).SetRelative(true).SetEase(Ease.InSine).SetDelay(UnityEngine.Random.Range(0.5f,1.5f)).OnStart(delegate
                {
                    if (sfxRotationStart != null)
                    {
                        sfxRotationStart.Start(0.2f, null);
                    }
                }).OnComplete(delegate
                {
                    gameObject.SafePlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/TOURELLE_NECRON/M_Anim_TourelleN_Move_Stop");
                    if (sfxRotationStart != null)
                    {
                        sfxRotationStart.Stop(0.2f);
                    }
                    // Chains the next random turn. Only a DOKill on the pivot, as in StopRotation,
                    // ends the loop.
                    StartRotation();
                });
        }
        
        public void StopRotation()
        {
            gameObject.SafePlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/TOURELLE_NECRON/M_Anim_TourelleN_Move_Stop");
            if (sfxRotationStart != null)
            {
                sfxRotationStart.Stop(0.2f);
            }
            // Killing the pivot tweens stops both the current turn and the chained restart.
            iNode.GetPivot().DOKill();
        }

        public void Disable()
        {
            matMesh.DOKill();
            // Fades the glow out over 1.5 seconds, which is slower than Enable.
            matMesh.DOFloat(0, "_EmissionIntensity", 1.5f);
            
            StopRotation();
        }
        
        public void Destroy()
        {
            gameObject.SafePlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/TOURELLE_NECRON/M_Anim_TourelleN_Death");
            vfxExplosion.gameObject.SetActive(true);
            vfxExplosion.Play();
            
            StopRotation();
        }
        
        protected override void Update()
        {
            base.Update();
            if (OnUpdate != null)
            {
                // Gives FMOD-attached listeners the frame time on every Update.
                OnUpdate(Time.deltaTime);
            }
        }

        event Action<float> IFmodAttachable.OnUpdate
        {
            add { OnUpdate += value; }
            remove { OnUpdate -= value; }
        }
        Vector3 IFmodAttachable.GetPosition()
        {
            return transform.position;
        }
    }
    
}
