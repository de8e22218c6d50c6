/*
 * Holds the full-screen menu for choosing a canticle. Show rebuilds one UICanticlesBtnChoose per
 * entry in canticles inside canticleContainer, makes each one pop in, shows the close button and
 * fades in a backdrop. Once a button is picked, it calls HideOtherCanticles to clear the rest.
 * Leave closes the menu.
 */
using System.Collections.Generic;
using DG.Tweening;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UICanticles : MonoBehaviour, IUIElement
    {
        [SerializeField] private UICanticlesBtnChoose btnPrefab;
        [SerializeField] private UIPrefabContainer canticleContainer;
        [SerializeField] private UICanticlesBtnToggleVisibility btnClose;
        [SerializeField] private Image bg;

        /// <summary>
        /// Show reads this list at call time, so it must be filled before Show; an empty list gives
        /// a menu with only the close button.
        /// </summary>
        public List<Canticle> canticles;

        private bool isVisible;

        public void Initialize()
        {
            this.gameObject.SetActive(false);
        }

        public void Hide()
        {
            this.gameObject.SetActive(false);
        }

        public void Show()
        {
            // The container is cleared first, so calling Show again replaces the previous buttons
            // instead of adding to them.
            this.canticleContainer.Clear();

            FmodExtensions.SafePlayOneShotAttached(SoundLibrary.attached, "event:/UI/M_UI_apparition_Menu_Cantiques");
            
            this.gameObject.SetActive(true);
            foreach (var canticle in this.canticles)
            {
                // Initialize resets the shared click lock; the Pop tween lifts it again once it
                // finishes.
                UICanticlesBtnChoose btnCanticle = Instantiate(this.btnPrefab);
                btnCanticle.Initialize(canticle);
                this.canticleContainer.Push(btnCanticle.transform);
                btnCanticle.Pop();
            }

            btnClose.Show();

            this.isVisible = true;

            this.bg.DOKill();
            // Alpha is forced to 0 and then faded to 0.7 over 0.5 seconds, so the backdrop never
            // fully covers the scene.
            bg.color = new Color(bg.color.r, bg.color.g, bg.color.b, 0f);
            bg.DOFade(0.7f, 0.5f).SetEase(Ease.InSine);
        }

        public void HideOtherCanticles(UICanticlesBtnChoose btnCanticle)
        {
            // The close button is hidden as well, so the selection cannot be cancelled while it
            // plays out.
            this.btnClose.gameObject.SetActive(false);
            this.canticleContainer.OnEach<UICanticlesBtnChoose>(btn =>
            {
                if (btn != btnCanticle)
                {
                    btn.gameObject.SetActive(false);
                }
            });
        }

        public void Leave(bool instant)
        {
            this.isVisible = false;
            this.gameObject.SetActive(false);
        }
    }
}
