/*
 * Fades an ending overlay in over two seconds on Begin, and fades it out over two seconds on End
 * before deactivating it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class UIEndingDialog : MonoBehaviour
{
    [SerializeField]
    private CanvasGroup fade;
    [SerializeField]
    private UIProgressiveFadingText introText;

    private void Awake()
    {
        gameObject.SetActive(false);
    }


    public void Begin()
    {
        gameObject.SetActive(true);
        fade.alpha = 0;
        // Killing the running tween stops an unfinished End fade, so its completion callback
        // cannot hide the dialog again.
        fade.DOKill();
        fade.DOFade(1, 2);
        introText.ForceShow();
    }

    public void End()
    {
        fade.DOKill();
        fade.DOFade(0, 2).OnComplete(() => gameObject.SetActive(false));
    }
}
