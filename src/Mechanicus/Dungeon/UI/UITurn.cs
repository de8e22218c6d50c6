/*
 * Shows a turn banner for either the Necron or the Mechanicus side: an icon and a background that
 * fade in from transparent over 0.3 s, plus, for the Necron side, an optional info text and a
 * jingle. Each Show method activates the root and its elements before fading them in. Each Hide
 * method fades the elements out and deactivates them only when the fade completes, leaving the
 * root active. Every fade first kills the element's running tween, so a Show and a Hide called in
 * quick succession don't fight over the same element. Hide deactivates everything at once.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Data.Libraries;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UITurn : MonoBehaviour, IUIElement
    {
        public Image iconNecron;
        public Image iconMechanicus;
        public Image bgNecronTurn;
        public Image bgMechanicusTurn;
        public TextMeshProUGUI txtInfoNecron;

        public void Initialize()
        {
            // Starts hidden until one of the Show methods is called.
            Hide();
        }

        public void Hide()
        {
            gameObject.SetActive(false);

            // DOKill(false) stops a running fade without jumping to its end, so a pending
            // fade-out's completion callback never fires after Hide.
            iconNecron.DOKill(false);
            iconNecron.gameObject.SetActive(false);
            bgNecronTurn.DOKill(false);
            bgNecronTurn.gameObject.SetActive(false);
            txtInfoNecron.DOKill(false);
            txtInfoNecron.gameObject.SetActive(false);

            iconMechanicus.gameObject.SetActive(false);
            bgMechanicusTurn.gameObject.SetActive(false);
        }

        public void ShowNecron(string info)
        {
            gameObject.SetActive(true);

            iconNecron.gameObject.SetActive(true);
            // Alpha is forced to 0 while RGB is kept, so the fade always starts from transparent,
            // even if an earlier fade stopped halfway.
            iconNecron.color = new Color(iconNecron.color.r, iconNecron.color.g, iconNecron.color.b, 0);

            // Killing first matters here. A fade-out from HideNecron that is still running would
            // otherwise complete and deactivate the icon that was just shown.
            iconNecron.DOKill(false);
            iconNecron.DOFade(1, 0.3f).SetEase(Ease.InSine);

            // With null or empty info, the text object is left in whatever state it was already
            // in.
            if (!string.IsNullOrEmpty(info))
            {
                txtInfoNecron.gameObject.SetActive(true);
                txtInfoNecron.text = info;
                txtInfoNecron.color = new Color(txtInfoNecron.color.r,
                                                txtInfoNecron.color.g, 
                                                txtInfoNecron.color.b,
                                                0);
                txtInfoNecron.DOKill(false);
                txtInfoNecron.DOFade(1, 0.3f).SetEase(Ease.InSine);
            }

            SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_Jingle_Necron_Turn");

            bgNecronTurn.gameObject.SetActive(true);
            bgNecronTurn.color = new Color(bgNecronTurn.color.r, bgNecronTurn.color.g, bgNecronTurn.color.b, 0);
            bgNecronTurn.DOKill(false);
            bgNecronTurn.DOFade(1, 0.3f).SetEase(Ease.InSine);
        }

        public void HideNecron()
        {
            iconNecron.DOKill(false);
            // The object is deactivated only in the completion callback. A kill from a later Show
            // cancels that callback, so the element stays visible.
            iconNecron.DOFade(0, 0.3f).SetEase(Ease.InSine).OnComplete(() =>
            {
                iconNecron.gameObject.SetActive(false);
            });
            txtInfoNecron.DOKill(false);
            // The text is faded even when ShowNecron was given no info text.
            txtInfoNecron.DOFade(0, 0.3f).SetEase(Ease.InSine).OnComplete(() =>
            {
                txtInfoNecron.gameObject.SetActive(false);
            });

            bgNecronTurn.DOKill(false);
            bgNecronTurn.DOFade(0, 0.3f).SetEase(Ease.InSine).OnComplete(() =>
            {
                bgNecronTurn.gameObject.SetActive(false);
            });
        }

        public void ShowMechanicus()
        {
            gameObject.SetActive(true);

            iconMechanicus.gameObject.SetActive(true);
            iconMechanicus.color = new Color(iconMechanicus.color.r, iconMechanicus.color.g, iconMechanicus.color.b, 0);
            iconMechanicus.DOKill(false);
            iconMechanicus.DOFade(1, 0.3f).SetEase(Ease.InSine);

            bgMechanicusTurn.gameObject.SetActive(true);
            bgMechanicusTurn.gameObject.SetActive(true);
            bgMechanicusTurn.color = new Color(bgMechanicusTurn.color.r, bgMechanicusTurn.color.g, bgMechanicusTurn.color.b, 0);
            bgMechanicusTurn.DOKill(false);
            bgMechanicusTurn.DOFade(1, 0.3f).SetEase(Ease.InSine);
        }

        public void HideMechanicus()
        {
            iconMechanicus.DOKill(false);
            iconMechanicus.DOFade(0, 0.3f).SetEase(Ease.InSine).OnComplete(() =>
            {
                iconMechanicus.gameObject.SetActive(false);
            });

            bgMechanicusTurn.DOKill(false);
            bgMechanicusTurn.DOFade(0, 0.3f).SetEase(Ease.InSine).OnComplete(() =>
            {
                bgMechanicusTurn.gameObject.SetActive(false);
            });
        }
    }
}
