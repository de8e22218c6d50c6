/*
 * Acts as a click area for tutorial dialogs that either completes the message being revealed or
 * advances to the next one. On the last message a click does nothing. Show and Hide fade the
 * background in and out.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UITutoStoryBtnNext : MonoBehaviour, IPointerClickHandler
    {
        [SerializeField]
        Image bg;

        [SerializeField]
        float alpha;

        [SerializeField]
        StoryManager dialogStoryManager;

        [SerializeField]
        UIStoryMessage stroyMessage;

        void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
        {
            if (!dialogStoryManager.InProgress())
                return;

            // While text is still being revealed, the click only shows it in full and stops the
            // manager's pending Setup coroutine.
            if(stroyMessage.InProgress())
            {
                stroyMessage.DirectDisplay();

                dialogStoryManager.StopAllCoroutines();
            }
            else
            {
                if (!dialogStoryManager.IsLastMessage())
                    stroyMessage.Validate();
            }
        }

        public void Show()
        {
            gameObject.SetActive(true);

            // Killing the running tween prevents an unfinished Hide from deactivating the object
            // after this Show.
            bg.DOKill();
            bg.color = new Color(bg.color.r, bg.color.g, bg.color.b, 0);
            bg.DOFade(alpha, 0.3f);
        }

        public void Hide()
        {
            bg.DOKill();
            bg.DOFade(0, 0.3f).OnComplete(() => 
            {
                // The object is deactivated only after the fade completes.
                gameObject.SetActive(false);
            });
        }
    }
}
