/*
 * End-of-mission panel. ShowDialog fills in the illustration, title, message and closing action
 * for success or failure. Show plays the intro: a raycast-blocking image fades in, the border
 * unfolds, and the panel scales up. The background then fades in, and after it every CanvasGroup
 * child fades in. Hide runs a coroutine that hides the children, fades the blocker out and finally
 * deactivates the panel. The static isDisplayed flag keeps Show from replaying the intro while the
 * panel is already up.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIExploEventEnd : MonoBehaviour, IUIElement
    {
        [SerializeField] private Image imgBG = null;
        [SerializeField] private GameObject imgBGBorder = null;
        [SerializeField] private Image imgBlockRaycast = null;

        [SerializeField] private Image imgIllustration = null;

        [SerializeField] private TMPro.TextMeshProUGUI txtTitle = null;

        [SerializeField] private TMPro.TextMeshProUGUI txtDescription = null;

        /// <summary>
        /// Static, so one flag is shared by every instance; Show sets it and HideSequence clears
        /// it.
        /// </summary>
        public static bool isDisplayed = false;
        [SerializeField] private UIExploEventActionTextEnd action = null;

        /// <summary>
        /// The panel starts inactive; Show is what activates it.
        /// </summary>
        public void Initialize()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            if (isDisplayed) return;
            isDisplayed = true;

            // Cancels a running HideSequence, which would otherwise deactivate the panel after it
            // has been reopened.
            StopAllCoroutines();
            gameObject.SetActive(true);

            imgBlockRaycast.color = new Color(imgBlockRaycast.color.r, imgBlockRaycast.color.g, imgBlockRaycast.color.b, 0);
            imgBlockRaycast.DOKill();
            // The blocker fades from alpha 0 to 0.99 over 0.5 s.
            imgBlockRaycast.DOFade(0.99f, 0.5f);

            // Inactive children are included, so children hidden by an earlier HideSequence are
            // reactivated and reset to alpha 0 before they fade in.
            foreach (CanvasGroup child in GetComponentsInChildren<CanvasGroup>(true))
            {
                child.gameObject.SetActive(true);
                child.alpha = 0;
            }

            // The y scale starts at 0 and grows to 1 over 0.2 s, so the border unfolds vertically.
            imgBGBorder.transform.localScale = new Vector3(1f, 0f, 1f);
            imgBGBorder.transform.DOKill();
            imgBGBorder.transform.DOScale(Vector3.one, 0.2f);

            transform.localScale = Vector3.one * 0.75f;
            transform.DOKill();
            transform.DOScale(1, 0.2f);

            imgBG.color = new Color(1, 1, 1, 0);
            imgBG.DOKill();
            // The fade starts after a 0.2 s delay, once the scale tweens have finished, and the
            // children fade in only after it completes: about 0.6 s in total.
            imgBG.DOFade(1, 0.2f).SetDelay(0.2f).OnComplete(() =>
            {
                // No includeInactive here; every child was already activated above.
                foreach (CanvasGroup child in GetComponentsInChildren<CanvasGroup>())
                {
                    child.DOKill();
                    child.DOFade(1, 0.2f);
                }
            });
        }

        public void Hide()
        {
            // A coroutine can only start on an active object, so an inactive panel is left as it
            // is.
            if (gameObject.activeInHierarchy) StartCoroutine(HideSequence());
        }

        private IEnumerator HideSequence()
        {
            // The flag is cleared at once, so Show can run again during the fade-out; Show's
            // StopAllCoroutines then cancels this sequence.
            action.gameObject.SetActive(false);
            isDisplayed = false;
            // Waits one frame before hiding the children.
            yield return 0;

            foreach (CanvasGroup child in GetComponentsInChildren<CanvasGroup>())
            {
                child.gameObject.SetActive(false);
            }

            imgBlockRaycast.DOKill();
            // WaitForCompletion holds the coroutine until the 1 s fade to alpha 0 has finished.
            yield return imgBlockRaycast.DOFade(0, 1f).WaitForCompletion();
            yield return 0;

            gameObject.SetActive(false);
        }

        /// <summary>
        /// Both outcomes take the illustration from the sector config of mission.tileset; they
        /// differ only in the jingle, the localized title and its colour (blue-grey for success,
        /// red for failure).
        /// </summary>
        public void ShowDialog(Mission mission, string message, bool success)
        {
            imgIllustration.gameObject.SetActive(true);
           
            // SECTOR CONFIGURATION: READ SECTOR ILLUSTRATIONS
            if (success)
            {
                FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/UI/UI_EXPLORATION/M_Jingle_panneau_MISSION_COMPLETE");
                imgIllustration.sprite = AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(mission.tileset).sectorIllustration;
               
                txtTitle.text = I2.Loc.ScriptLocalization.UI.Mission_Complete;
                txtTitle.color = new Color(0.537f, 0.682f, 0.69f, 1);
            }
            else
            {
                FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/UI/UI_EXPLORATION/M_Jingle_apresFIGHT_Panneau_LOOSE");
                imgIllustration.sprite = AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(mission.tileset).sectorIllustration;

                txtTitle.text = I2.Loc.ScriptLocalization.UI.Mission_Failed;
                txtTitle.color = new Color(0.8f, 0, 0, 1);
            }

            txtDescription.text = message;

            // An empty or null message hides the description object rather than showing blank
            // text.
            if (string.IsNullOrEmpty(txtDescription.text))
            {
                txtDescription.gameObject.SetActive(false);
            }
            else
            {
                txtDescription.gameObject.SetActive(true);
            }

            // The end action gets no action info and index 1; clicking it dispatches the
            // dialog-end input event.
            action.Initialize(null, 1);
        }
    }
}
