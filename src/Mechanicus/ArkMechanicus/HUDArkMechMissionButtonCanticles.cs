/*
 * Clickable 3D button that raises the static OnBtnCanticleClick event when released over its
 * collider, unless the ark UI is locked; the hover hooks only check the lock.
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
    /// <summary>
    /// Unity's OnMouse callbacks fire only on objects with a collider, hence this requirement.
    /// </summary>
    [RequireComponent(typeof(Collider))]
    public class HUDArkMechMissionButtonCanticles : MonoBehaviour
    {
        #region VARIABLES

        /// <summary>
        /// Static, so subscribers hear clicks from every instance; with none attached, a click does
        /// nothing.
        /// </summary>
        public static event Action OnBtnCanticleClick;
        #endregion

        #region METHODS
        private void Start()
        {

        }

        private void OnMouseEnter()
        {
            if(UIArkMechanicus.IsLocked)
                return;

        }

        private void OnMouseExit()
        {
            if(UIArkMechanicus.IsLocked)
                return;

        }

        private void OnMouseUpAsButton()
        {
            if(UIArkMechanicus.IsLocked)
                return;

            
            if(OnBtnCanticleClick != null)
            {
                OnBtnCanticleClick();

            }
        }
        #endregion
    }
}
