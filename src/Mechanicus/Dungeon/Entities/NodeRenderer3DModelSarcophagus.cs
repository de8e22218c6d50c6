/*
 * Renders a sarcophagus with a door that can be opened. Awake shows the idle particles, hides the
 * opening VFX and sets the mesh emission to 5. Open plays the opening sound, slides the door down,
 * swaps the effects, fades the emission to 0 and sets the material's _Interactive value to 0.
 */
using System;
using ZenveVik.Engine3D;
using DG.Tweening;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRenderer3DModelSarcophagus : NodeRenderer3DModel
    {
        #region --- REFS ---

        [SerializeField]
        private GameObject door;
        [SerializeField]
        private ParticleSystem vfxIdle;
        [SerializeField]
        private VFX vfxOpen;
        #endregion

        #region --- UNITY ---

        protected override void Awake()
        {
            base.Awake();

            this.vfxIdle.gameObject.SetActive(true);
            this.vfxOpen.gameObject.SetActive(false);

            // Uses the first child MeshRenderer; Open later modifies the same renderer's material
            // instance.
            this.GetComponentInChildren<MeshRenderer>().material.SetFloat("_EmissionIntensity", 5);
        }

        #endregion

        #region --- API ---

        public void Open(Action callback)
        {
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/SFX/Object/M_SFX_Object_SarcophageOpen");
            // The door moves to local Y -2.5 over 3.5 s at linear speed. The callback runs only
            // when that tween completes, well after the 0.5 s emission fade below has finished.
            this.door.transform.DOLocalMoveY(-2.5f, 3.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
                callback?.Invoke();
            });

            this.vfxIdle.Stop();
            this.vfxOpen.gameObject.SetActive(true);
            vfxOpen.Play();

            Material materialInstance = this.GetComponentInChildren<MeshRenderer>().material;
            DOTween.To(() => materialInstance.GetFloat("_EmissionIntensity"),
                     x => materialInstance.SetFloat("_EmissionIntensity", x), 0, 0.5f);

            this.GetComponentInChildren<MeshRenderer>().material.SetInt("_Interactive", 0);
        }

        /// <summary>
        /// Parameterless overload shown in the inspector, so the opening can be triggered with no
        /// callback.
        /// </summary>
        [ShowInInspector]
        private void Open()
        {
            this.Open(null);
        }

        #endregion
    }
}
