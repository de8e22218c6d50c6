/*
 * Text choice button. Initialize fills in the localized label and number key, slides the button up
 * 50 units while fading it in, and shows the label when the fade ends. It then hooks the hover and
 * press handlers. Hover lights the button and asks the parent UIExploEvent to show the choice's
 * description. A press plays a selection animation and dispatches the choice through InputEvents
 * once the animation finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using DG.Tweening;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using I2.Loc;
using TMPro;

public class UIExploEventActionText : UIExploEventAction
{
	public TextMeshProUGUI choiceText;
	public RectTransform container;
	public Image imgButton;
	public Image imgSelected;
	public Image imgHighlighted;
	public TextMeshProUGUI txtKeybinding;

	public override void Initialize(DungeonEventDialogActionInfo dungeonEventDialogActionInfo, int index)
	{
		didClick = false;
		this.dungeonEventDialogActionInfo = dungeonEventDialogActionInfo;
		this.choiceText.text = LocalizationManager.GetTranslation(dungeonEventDialogActionInfo.name);
		// Inactive choices are drawn gray, and all three handlers below return early for them.
		this.choiceText.color = dungeonEventDialogActionInfo.isActive ? Color.white : Color.gray;

		if (txtKeybinding != null)
		{
			txtKeybinding.text = index.ToString();
		}

		imgSelected.gameObject.SetActive(false);
		imgHighlighted.gameObject.SetActive(false);
		// The label stays hidden until the button fade completes, 0.5 s later.
		choiceText.gameObject.SetActive(false);

		container.anchoredPosition = new Vector2(0, -50);
		container.DOAnchorPosY(0, 0.5f);
		imgButton.color = new Color(1, 1, 1, 0);
		imgButton.DOFade(1, 0.5f).OnComplete(() =>
		{
			choiceText.gameObject.SetActive(true);
		});

		// Each handler is removed before it is added, so initializing the same button again keeps
		// a single subscription.
		this.OnEnter -= PointerEnter;
		this.OnEnter += PointerEnter;
		this.OnExit -= PointerExit;
		this.OnExit += PointerExit;
		this.OnPressed -= PointerClick;
		this.OnPressed += PointerClick;
	}

	public void PointerEnter(UIStateButton.STATE state)
	{
		if (didClick)
		{
			return;
		}
		if (!dungeonEventDialogActionInfo.isActive)
		{
			return;
		}
		gameObject.SafePlayOneShotAttached("event:/UI/M_UI_sfx_ArkMechanicus_MenuRollover");
		this.choiceText.color = new Color(0.84705883f, 1, 1);
		imgHighlighted.gameObject.SetActive(true);
		// Looks up the panel through the parents on every hover, so the button must sit under a
		// UIExploEvent.
		GetComponentInParent<UIExploEvent>().DisplayActionDescription(LocalizationManager.GetTranslation(dungeonEventDialogActionInfo.desc));
	}

	public void PointerExit()
	{
		if (didClick)
		{
			return;
		}
		if (!dungeonEventDialogActionInfo.isActive)
		{
			return;
		}
		this.choiceText.color = new Color(0.60784316f, 0.827451f, 0.84705883f);
		imgHighlighted.gameObject.SetActive(false);
		GetComponentInParent<UIExploEvent>().HideActionDescription();
	}

	/// <summary>
	/// didClick is set before the animation, so further hovers and clicks on any choice are ignored
	/// while it plays.
	/// </summary>
	public void PointerClick()
	{
		if (didClick)
		{
			return;
		}
		if (!dungeonEventDialogActionInfo.isActive)
		{
			return;
		}
		GetComponentInParent<UIExploEvent>().HideActionDescription();
		didClick = true;
		gameObject.SafePlayOneShotAttached(GetSoundEvent());
		imgHighlighted.gameObject.SetActive(false);
		imgSelected.transform.DOKill();
		imgSelected.gameObject.SetActive(true);
		imgSelected.transform.localScale = Vector3.zero;
		// The selection mark grows over 0.25 s, then the mark, button and label fade over 0.1 s.
		// The choice is dispatched only when the label fade completes, about 0.35 s after the
		// click.
		imgSelected.transform.DOScale(Vector3.one, 0.25f).SetEase(Ease.OutSine).OnComplete(() =>
		{
			imgSelected.DOFade(0, 0.1f);
			imgButton.DOFade(0, 0.1f);
			choiceText.DOFade(0, 0.1f).OnComplete(() =>
			{
				InputEvents.OnDialogEventActionTriggered.Dispatch(dungeonEventDialogActionInfo);
			});
		});
	}
}
