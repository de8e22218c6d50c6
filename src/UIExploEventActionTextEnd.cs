/*
 * Closing button of the end-of-mission dialog. Initialize resets the click state and plays an
 * entrance: the button slides up 50 units and fades in, and the text appears afterwards. It also
 * hooks the hover and press handlers. Hover changes the text colour and highlight, and the first
 * click plays a sound, pops the selection image, fades everything out and then dispatches
 * OnDialogEventEndActionTriggered.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.UI;

public class UIExploEventActionTextEnd : Mechanicus.Dungeon.UI.UIExploEventAction
{
    public TMPro.TextMeshProUGUI choiceText;

    public RectTransform container;

    public Image imgButton;
    public Image imgSelected;
    public Image imgHighlighted;

    public override void Initialize(Mechanicus.Data.DungeonEvents.DungeonEventDialogActionInfo dungeonEventDialogActionInfo, int index)
    {
        // Clearing didClick re-enables hover and click handling for this showing.
        didClick = false;

        this.dungeonEventDialogActionInfo = dungeonEventDialogActionInfo;

        choiceText.color = Color.white;

        imgSelected.gameObject.SetActive(false);
        imgHighlighted.gameObject.SetActive(false);
        choiceText.gameObject.SetActive(false);

        container.anchoredPosition = new Vector2(0, -50);
        container.DOAnchorPosY(0, 0.5f);

        imgButton.color = new Color(1, 1, 1, 0);
        // The text is activated only after the 0.5 s button fade completes.
        imgButton.DOFade(1, 0.5f).OnComplete(() =>
        {
            choiceText.gameObject.SetActive(true);
        });

        // Removing before adding keeps exactly one subscription per handler, even though
        // Initialize runs on every showing.
        OnEnter -= PointerEnter;
        OnEnter += PointerEnter;

        OnExit -= PointerExit;
        OnExit += PointerExit;

        OnPressed -= PointerClick;
        OnPressed += PointerClick;
    }

    public void PointerEnter(UIStateButton.STATE state)
    {
        if (didClick) return;

        FmodExtensions.SafePlayOneShotAttached(gameObject, "event:/UI/M_UI_sfx_ArkMechanicus_MenuRollover");

        // Hover colour is about (0.85, 1, 1), a near-white cyan.
        choiceText.color = new Color(216f / 255f, 1f, 1f);

        imgHighlighted.gameObject.SetActive(true);
    }

    public void PointerExit()
    {
        if (didClick) return;

        // Exit colour is about (0.61, 0.83, 0.85), which differs from the plain white set in
        // Initialize.
        choiceText.color = new Color(155f / 255f, 211f / 255f, 216f / 255f);

        imgHighlighted.gameObject.SetActive(false);
    }

    public void PointerClick()
    {
        if (didClick) return;
        // After the first click, hover, exit and further clicks are ignored until the next
        // Initialize.
        didClick = true;

        FmodExtensions.SafePlayOneShotAttached(gameObject, GetSoundEvent());

        imgHighlighted.gameObject.SetActive(false);

        imgSelected.transform.DOKill();
        imgSelected.gameObject.SetActive(true);
        imgSelected.transform.localScale = Vector3.zero;
        // The dispatch comes after the 0.25 s scale and the 0.1 s text fade, about 0.35 s after
        // the click.
        imgSelected.transform.DOScale(Vector3.one, 0.25f).SetEase(Ease.OutSine).OnComplete(()=>{
            imgSelected.DOFade(0, 0.1f);
            imgButton.DOFade(0, 0.1f);
            choiceText.DOFade(0, 0.1f).OnComplete(() =>
            {
                InputEvents.OnDialogEventEndActionTriggered.Dispatch();
            });
        });


    }
}
