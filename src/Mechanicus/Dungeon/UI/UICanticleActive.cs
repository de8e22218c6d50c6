/*
 * Shows the canticles that are active during a battle as a column of buttons inside container.
 * Each button is created from the prCanticleBattle prefab, and its hover callbacks are wired back
 * to PreviewCanticle and UnPreviewCanticle. Those two methods move and show or hide one shared
 * card, canticleCardActive. The panel activates itself when a canticle is added.
 */
using DG.Tweening;
using Mechanicus.Data.Canticles;
using Mechanicus.UI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Mechanicus.Dungeon.UI
{
    public class UICanticleActive: MonoBehaviour, IUIElement
    {
        public                 RectTransform      container;
        public                 UICanticleBattle   prCanticleBattle;
        public                 UICanticleCard     canticleCardActive;
        public void Initialize()
        {
            this.Hide();
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            canticleCardActive.Hide();
        }

        public void AddCanticle(Canticle canticle)
        {
            // The sound plays before the object is activated, attached to this panel's own
            // GameObject.
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/M_UI_Cantiques_Avant_Fight_insert_sur_la_gauche");
            gameObject.SetActive(true);
            var btnCanticle      = Object.Instantiate<UICanticleBattle>(prCanticleBattle, container.transform);
            btnCanticle.Show(canticle);
            // The button passes itself to the callback, so PreviewCanticle can read both its
            // canticle and its position.
            btnCanticle.onPointerEnter = PreviewCanticle;
            btnCanticle.onPointerExit  = UnPreviewCanticle;
        }

        public void RemoveCanticle(Canticle canticle)
        {
            // Every child whose canticle equals the argument is destroyed, so duplicates all go at
            // once; the panel stays active even if it ends up empty.
            foreach (Transform t in container.transform)
            {
                var btn = t.GetComponent<UICanticleBattle>();
                if (btn == null)
                {
                    continue;
                }

                if (btn.canticle == canticle)
                {
                    // Destroy only takes effect later in the frame, so the callbacks are cleared
                    // first; a pointer event before then can no longer open the preview.
                    btn.onPointerEnter = null;
                    btn.onPointerExit = null;
                    Object.Destroy(t.gameObject);
                }
            }
        }

        public void PreviewCanticle(UICanticleBattle canticleBattle)
        {
            canticleCardActive.Initialize(canticleBattle.canticle);
            canticleCardActive.Show();
            // DOKill stops any tween still running on the card so it cannot override the position
            // set below.
            canticleCardActive.transform.DOKill();
            // The card sits at a fixed x of -750, 400 units above the hovered button: a button at
            // y -100 puts the card at y 300.
            canticleCardActive.GetComponent<RectTransform>().anchoredPosition =
                new Vector2(-750, canticleBattle.GetComponent<RectTransform>().anchoredPosition.y + 400);
        }

        public void UnPreviewCanticle()
        {
            canticleCardActive.Hide();
        }
    }
}
