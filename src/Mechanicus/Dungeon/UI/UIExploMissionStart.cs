/*
 * Mission title banner. Display activates the container, plays a sound, and writes the mission
 * name and the localized deployment line formatted with nbDeployment. It then runs a timed
 * animation: the container slides up, the background and lines appear, and the texts fade in.
 * After 4 s the whole group fades out. Hide only deactivates the container.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;
using DG.Tweening;
using Mechanicus.Data.Missions;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UIExploMissionStart : MonoBehaviour, IUIElement
    {
        public CanvasGroup canvasGroup;

        public RectTransform containerGameObject;
        public UnityEngine.UI.Image imgBG;
        public UnityEngine.UI.Image imgLineTop;
        public UnityEngine.UI.Image imgLineBottom;

        public TMPro.TextMeshProUGUI textMissionName;
        public TMPro.TextMeshProUGUI textDeploymentIndex;

        public void Initialize()
        {
            Hide();
        }

        /// <summary>
        /// Timeline: 0–1 s slide and background fade; 0.5–1.5 s line growth; 0.5–1 s text fades;
        /// 4–4.25 s group fade-out.
        /// </summary>
        public void Display(string missionName, int nbDeployment)
        {
            containerGameObject.gameObject.SetActive(true);

            FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/UI/UI_EXPLORATION/M_EXPLO_Titre_de_la_Mission");    

            textMissionName.text = missionName;
            textDeploymentIndex.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.UI.Mission_Deployment_Name, nbDeployment);

            // Each element's tweens are killed before its start value is reset, so calling Display
            // again mid-animation restarts from the beginning.
            containerGameObject.DOKill();
            containerGameObject.anchoredPosition = new Vector2(0, 0);
            // Anchored y moves from 0 to 300 over 1 s.
            containerGameObject.DOAnchorPosY(300, 1);

            imgBG.transform.DOKill();
            imgBG.color = new Color(imgBG.color.r, imgBG.color.g, imgBG.color.b, 0);
            // The background reaches only half opacity.
            imgBG.DOFade(0.5f, 1);

            imgLineTop.transform.DOKill();
            // The x scale starts at 0, so each line grows horizontally to full width over 1 s
            // after a 0.5 s delay.
            imgLineTop.transform.localScale = new Vector3(0, 1, 1);
            imgLineTop.transform.DOScaleX(1, 1).SetDelay(0.5f);

            imgLineBottom.transform.DOKill();
            imgLineBottom.transform.localScale = new Vector3(0, 1, 1);
            imgLineBottom.transform.DOScaleX(1, 1).SetDelay(0.5f);

            textMissionName.DOKill();
            textMissionName.color = new Color(textMissionName.color.r, textMissionName.color.g, textMissionName.color.b, 0);
            textMissionName.DOFade(1, .5f).SetDelay(0.5f);

            textDeploymentIndex.DOKill();
            textDeploymentIndex.color = new Color(textDeploymentIndex.color.r, textDeploymentIndex.color.g, textDeploymentIndex.color.b, 0);
            textDeploymentIndex.DOFade(1, .5f).SetDelay(.5f);

            canvasGroup.DOKill();
            // Reset to 1 because the previous Display's fade left the group at alpha 0.
            canvasGroup.alpha = 1;
            // The fade leaves the container active but invisible until Hide or the next Display.
            canvasGroup.DOFade(0, .25f).SetDelay(4f);
        }
        public void Hide()
        {
            containerGameObject.gameObject.SetActive(false);
        }
    }
}
