/*
 * Drives one card in the canticle choice menu: the hover scale, the click, and the animated
 * selection. A single static CanClick flag is shared by every button. Initialize clears it and the
 * end of any Pop tween sets it again, so no button reacts to hover or click while the cards pop
 * in. A click only dispatches OnCanticleChooseTriggered. Trigger runs the Select coroutine, which
 * hides the other buttons through the parent UICanticles and flies this card off to the left.
 */
using System.Collections;
using DG.Tweening;
using JetBrains.Annotations;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Input;
using Mechanicus.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using ZenveVik.Utils.YieldInstruction;

namespace Mechanicus.Dungeon.UI
{
    public class UICanticlesBtnChoose : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerClickHandler
    {
        /// <summary>
        /// Static, so one Initialize or Select call locks every button in the menu at once.
        /// </summary>
        private static bool CanClick = false;

        public GameObject particles;

        public UICanticleCard canticleCard;

        private Canticle canticle;

        public void Hide()
        {
            this.gameObject.SetActive(false);
            this.canticleCard.Hide();
        }

        public void Initialize([NotNull] Canticle canticle)
        {
            this.canticle = canticle;
            this.canticleCard.Initialize(canticle);
            
            this.gameObject.SetActive(true);
            this.particles.SetActive(false);
            // 0.9 is the resting scale; hovering grows the card to 1, and leaving snaps it back to
            // 0.9.
            this.canticleCard.transform.localScale = Vector3.one * 0.9f;

            CanClick = false;
        }

        /// <summary>
        /// One shared callback instance; whichever Pop tween finishes first unlocks all buttons.
        /// </summary>
        private static TweenCallback cwc = new TweenCallback(() => { CanClick = true; });

        public void Pop()
        {
            // The card is pushed 50 units down and then eased back to local y 0 over 0.25 seconds;
            // kill happens after the offset so the new tween starts from the lowered spot.
            this.canticleCard.transform.localPosition -= new Vector3(0, 50, 0);
            this.canticleCard.transform.DOKill();
            
            this.canticleCard.transform.DOLocalMoveY(0, 0.25F, false)
                .OnComplete(cwc);
        }

        public void Show()
        {
            this.gameObject.SetActive(true);
            this.canticleCard.Show();
        }

        #region Interface

        public void OnPointerEnter(PointerEventData eventData)
        {
            // While the lock is set, hover does nothing, which keeps it from fighting the Pop and
            // Select tweens.
            if(!CanClick)
            {
                return;
            }
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/M_UI_Rollover_Cantiques");

            this.canticleCard.transform.DOKill();
            canticleCard.transform.DOScale(1, 0.1F);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if(!CanClick)
            {
                return;
            }

            this.canticleCard.transform.DOKill();
            this.canticleCard.transform.localScale = Vector3.one * 0.9f;
        }

        /// <summary>
        /// Pressing stops any tween on the card even while clicks are locked.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            this.canticleCard.transform.DOKill();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if(!CanClick)
            {
                return;
            }

            // Passes this button and its canticle on; the click itself starts no animation.
            InputEvents.OnCanticleChooseTriggered.Dispatch(this, this.canticle);
        }

        public void Trigger()
        {
            StartCoroutine(this.Select());
        }

        private IEnumerator Select()
        {
            // Locks all buttons right away so a second click cannot start another selection.
            CanClick = false;

            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/M_UI_validation_Choix_Cantiques_Avant_Fight");

            // Needs a UICanticles somewhere above this button in the hierarchy, or this call
            // fails.
            this.GetComponentInParent<UICanticles>().HideOtherCanticles(this);

            this.particles.SetActive(true);

            this.canticleCard.transform.DOKill();
            // The card eases to scale 1 over 0.2 seconds and is then held for 0.8 seconds before
            // the exit move starts.
            yield return this.canticleCard.transform.DOScale(1, 0.2F).SetEase(Ease.OutSine)
                .WaitForCompletion();

            yield return new WaitForSeconds(0.8F);

            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/M_UI_Cantiques_Avant_Fight_Move_vers_la_gauche");

            yield return new CustomWaitForNextFrame();
            this.particles.SetActive(false);

            // The current anchored position is captured so that the OnComplete below can put the
            // button back, leaving it reusable.
            var rtr = this.GetComponent<RectTransform>();
            var position = rtr.anchoredPosition;
            rtr.DOKill();
            // The button shrinks to 0.2 scale in 0.25 seconds while it travels to (-1000, -180) in
            // 0.5 seconds.
            rtr.DOScale(Vector3.one * 0.2F, 0.25F).SetEase(Ease.OutSine);
            rtr.DOAnchorPos(new Vector2(-1000, -180), 0.5F)
                .SetEase(Ease.OutSine)
                .OnComplete(() =>
                {
                    rtr.gameObject.SetActive(false);
                    rtr.anchoredPosition = position;
                    rtr.localScale       = Vector3.one;
                });

            // The coroutine ends after 0.25 seconds, while the move tween still has about 0.25
            // seconds to run.
            yield return new WaitForSeconds(0.25F);
        }

        #endregion
    }
}
