/*
 * Clickable 3D tasks button that raises the static OnBtnTaskClick event on release and keeps a
 * shared displayed toggle, ignoring input while the ark UI is locked.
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
    public class HUDArkMechMissionButtonTasks : MonoBehaviour
    {
        #region VARIABLES
        /// <summary>
        /// Shared by all instances and reset to false whenever any instance is enabled.
        /// </summary>
        public static bool displayed = false;
        public static event Action OnBtnTaskClick;
        #endregion

        #region METHODS
        private void Start()
        {

        }

        void OnEnable()
        {
            displayed = false;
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

            if(OnBtnTaskClick != null)
            {
                OnBtnTaskClick();
                // Flips only when a listener received the click, so with no subscribers the flag
                // stays as it was.
                displayed = !displayed;
            }
        }
        #endregion
    }
}
