/*
 * Slides a bottom-screen control panel between three heights with speed-based DOTween moves:
 * hidden below the screen, resting at zero, and raised for the battle deployment view. A flag set
 * by ShowDeployment and cleared by HideDeployment stops Show and ShowSkills from pulling the panel
 * back down while deployment is shown. Show and ShowSkills swap which child groups are visible.
 * Show and Disable turn the end-turn and delay buttons on and off through their UIStateButton.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.UI;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.UI
{
    /// <summary>
    /// Deixa a tela na parte de baixo.
    /// </summary>
    public class UIControl : MonoBehaviour, IUIElement
    {
        /// <summary>
        /// Speed is in anchored units per second because the tweens call SetSpeedBased, so moving
        /// from -108 up to 0 takes 108 / 450 = 0.24 seconds.
        /// </summary>
        private static float speedY = 450;
        private static Ease ease = Ease.InOutSine;

        public GameObject containerEnd;
        public GameObject containerCanticles;
        public GameObject imgReplacementLeft;
        public GameObject imgReplacementRight;
        private bool isDeploymentDisplayed;

        public void Initialize()
        {
            Hide();
        }

        public void ShowDeployment(bool forPreview)
        {
            isDeploymentDisplayed = true;

            UIManager.GetUI<UIBattleDeploy>().Show(forPreview);

            RectTransform t = GetComponent<RectTransform>();
            // Killing any running tween first keeps an older slide from fighting this one on the
            // same RectTransform.
            t.DOKill();
            t.DOAnchorPos(new Vector2(0, 126), speedY).SetSpeedBased().SetEase(ease);
        }

        public void HideDeployment()
        {
            isDeploymentDisplayed = false;

            RectTransform t = GetComponent<RectTransform>();
            t.DOKill();
            t.anchoredPosition = Vector2.zero;

            UIManager.GetUI<UIBattleDeploy>().Hide();
        }

        public void ShowSkills()
        {
            gameObject.SetActive(true);
            containerEnd.SetActive(false);
            containerCanticles.SetActive(false);
            imgReplacementLeft.SetActive(true);
            imgReplacementRight.SetActive(true);

            // While deployment holds the panel at 126 it stays there, and only the child
            // visibility changes.
            if (!isDeploymentDisplayed)
            {
                RectTransform t = GetComponent<RectTransform>();
                t.DOKill();
                t.DOAnchorPos(new Vector2(0, 0), speedY).SetSpeedBased().SetEase(ease);
            }
        }

        public void Show()
        {
            gameObject.SetActive(true);
            containerEnd.SetActive(true);
            containerCanticles.SetActive(true);
            imgReplacementLeft.SetActive(false);
            imgReplacementRight.SetActive(false);

            if (!isDeploymentDisplayed)
            {
                RectTransform t = GetComponent<RectTransform>();
                t.DOKill();
                t.DOAnchorPos(new Vector2(0, 0), speedY).SetSpeedBased().SetEase(ease);
            }

            // Passing true lets GetComponentInChildren find components on inactive objects, so
            // these buttons can be turned back on.
            GetComponentInChildren<UICanticleOpen>(true).gameObject.SetActive(true);
            GetComponentInChildren<UIBtnEndTurn>(true).gameObject.SetActive(true);
            GetComponentInChildren<UIBtnDelay>(true).gameObject.SetActive(true);

            UIManager.GetUI<UIBtnEndTurn>().GetComponent<UIStateButton>().Enable();
            UIManager.GetUI<UIBtnDelay>().GetComponent<UIStateButton>().Enable();
        }

        public void Hide()
        {
            RectTransform t = GetComponent<RectTransform>();
            t.DOKill();
            t.DOAnchorPos(new Vector2(0, -108), speedY).SetSpeedBased().SetEase(ease);
        }

        public void Disable()
        {
            UIManager.GetUI<UIBtnEndTurn>().GetComponent<UIStateButton>().Disable();
            UIManager.GetUI<UIBtnDelay>().GetComponent<UIStateButton>().Disable();
        }
    }
}
