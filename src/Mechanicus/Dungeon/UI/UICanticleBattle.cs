/*
 * Acts as one canticle button in the battle list. Show fills it with a canticle and slides its
 * inner container in from the left. The pointer handlers toggle a hover highlight and forward the
 * events to the onPointerEnter and onPointerExit callbacks, which the owner assigns. Show must run
 * before hovering, because the callbacks read canticle.
 */
using System;
using DG.Tweening;
using Mechanicus.Data.Canticles;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UICanticleBattle: MonoBehaviour, IUIElement, IPointerEnterHandler, IPointerExitHandler
    {
        public                 Canticle     canticle;
        public                 RectTransform container;
        public                 Image        imgHover;
        public                 Image        icon;
        
        /// <summary>
        /// Filled in by the owner; each one stays null until assigned, and the handlers skip a null
        /// callback.
        /// </summary>
        public Action<UICanticleBattle> onPointerEnter;
        public Action                   onPointerExit;

        public void Initialize()
        {
            this.Hide();
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            imgHover.gameObject.SetActive(false);
        }

        public void Show(Canticle canticle)
        {
            this.canticle = canticle;

            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/M_UI_Cantiques_Avant_Fight_insert_sur_la_gauche");
            gameObject.SetActive(true);
            imgHover.gameObject.SetActive(false);

            // Killing earlier tweens lets Show be called again mid-slide without two tweens
            // fighting over the x position.
            container.DOKill();
            // The container starts at x -140 and eases to -70 over 0.5 seconds; the y value is
            // kept as it is.
            container.anchoredPosition = new Vector2(-140, container.anchoredPosition.y);
            container.DOAnchorPosX(-70, 0.5f).SetEase(Ease.OutSine);
            
            
            this.icon.sprite = canticle.icon;
        }

        void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
        {
            // This rollover sound is attached to the main camera's object, not to the button.
            FmodExtensions.SafePlayOneShotAttached(Camera.main.gameObject, "event:/UI/M_UI_Rollover_Cantiques");
            this.imgHover.gameObject.SetActive(true);

            if (onPointerEnter != null)
            {
                this.onPointerEnter.Invoke(this);
            }
        }

        void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
        {
            this.imgHover.gameObject.SetActive(false);

            if (onPointerExit != null)
            {
                this.onPointerExit.Invoke();
            }
        }
    }
}
