using UnityEngine;
using Mechanicus.Data.Missions;
using Mechanicus.Data.Triggers;
using Mechanicus.Saves;
using Mechanicus.Services;
using System;
using Mechanicus.Data.Libraries;
using Mechanicus.Utility.UI.Dialogues.Basics;
using Mechanicus.Utility.UI.Dialogues;
using Mechanicus.Utility.UI.Dialogues.Parts;
using Mechanicus.Config;
using I2.Loc;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Tutorials;
using Mechanicus.ArkMechanicus.UI;

using ZenveVik.AssetLibrary;
using DG.Tweening;
using XftWeave.Extensions;

namespace Mechanicus.ArkMechanicus
{
    /// <summary>
    /// Collider needed for OnMouse callbacks. The static displayed flag tracks the task panel
    /// toggle.
    /// </summary>
    [RequireComponent(typeof(Collider))]
    public class HUDArkMechMissionButtonTasks : MonoBehaviour
    {
        #region VARIABLES
        public static bool displayed = false;
        public static event Action OnBtnTaskClick;
        #endregion

        #region METHODS
        private void Start()
        {

        }

        void OnEnable()
        {
            // Reset on enable, so the panel counts as closed whenever the hub comes back.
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
                // Toggled only when a listener exists, so with no subscriber the flag keeps its
                // old value.
                displayed = !displayed;
            }
        }
        #endregion
    }
}
