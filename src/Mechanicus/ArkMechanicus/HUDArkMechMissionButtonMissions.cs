/*
 * Clickable 3D missions button, ignored while the ark UI is locked. Hovering tweens the table
 * material's _transition value to 0.5 and leaving tweens it back to 0.1, each over half a second.
 * Releasing over the collider raises the static OnBtnMissionsClick event.
 */
using UnityEngine;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using System;
using Mechanicus.Data.Libraries;
using Mechanicus.Config;
using I2.Loc;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.ArkMechanicus.UI;

using ZenveVik.AssetLibrary;
using DG.Tweening;

namespace Mechanicus.ArkMechanicus
{
    [RequireComponent(typeof(Collider))]
    public class HUDArkMechMissionButtonMissions : MonoBehaviour
    {
        #region VARIABLES
        public MeshRenderer tableMr;
        public static event Action OnBtnMissionsClick;
        #endregion

        #region METHODS
        private void Start()
        {

        }

        private void OnMouseEnter()
        {
            if(UIArkMechanicus.IsLocked)
                return;

            // Reading .material gives this renderer its own material instance, so other renderers
            // sharing the asset are left unchanged.
            DOTween.To(()=>tableMr.material.GetFloat("_transition"), x=>tableMr.material.SetFloat("_transition", x), 0.5f, 0.5f);
        }

        private void OnMouseExit()
        {
            if(UIArkMechanicus.IsLocked)
                return;

            DOTween.To(()=>tableMr.material.GetFloat("_transition"), x=>tableMr.material.SetFloat("_transition", x), 0.1f, 0.5f);
        }

        private void OnMouseUpAsButton()
        {
            if(UIArkMechanicus.IsLocked)
                return;

            
            if(OnBtnMissionsClick != null)
            {
                OnBtnMissionsClick();

            }
        }
        #endregion
    }
}
