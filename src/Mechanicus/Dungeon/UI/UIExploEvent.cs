/*
 * Drives the exploration event panel. Show plays entry sounds on the first display and fades and
 * scales the panel in. ShowDialog fills the illustration and description, and ShowDialogActions
 * replaces the choice buttons with glyph or text buttons built from prefabs. The buttons call
 * DisplayActionDescription and HideActionDescription on hover and dispatch their choice
 * themselves. The static isDisplayed flag blocks a second Show until HideSequence clears it. Hide
 * runs that coroutine to remove the buttons and fade out before deactivating the panel, while
 * CreateReward and CleanReward manage reward rows inside the same panel.
 */
using Mechanicus.Dungeon.Input;
using Mechanicus.UI;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Data.Entities;
using DG.Tweening;
using UnityEngine.Events;
using ZenveVik.Utils;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data;
using I2.Loc;
using TMPro;

namespace Mechanicus.Dungeon.UI
{
	public class UIExploEvent : MonoBehaviour, IUIElement
	{

		#region UI Elements
		[SerializeField]
		private Image imgBG;

		[SerializeField]
		private GameObject imgBGBorder;

		[SerializeField]
		private Image imgBlockRaycast;

		[SerializeField]
		private Image imgIllustration;

		[SerializeField]
		private TextMeshProUGUI txtDescription;

		[SerializeField]
		private TextMeshProUGUI txtActionDescription;

		[SerializeField]
		private Transform containerAction;

		[SerializeField]
		private UIExploEventActionText prefabEventActionText;

		[SerializeField]
		private UIExploEventActionGlyph prefabEventActionGlyph;

		[SerializeField]
		private RectTransform rewardContainer;

		[SerializeField]
		private RectTransform rewards;

		[SerializeField]
		private UIReward prefabReward;
		#endregion

		#region Private Var
		/// <summary>
		/// Choice buttons currently spawned under containerAction. Rebuilding the choices and
		/// HideSequence both destroy these GameObjects and clear this list. GetActions returns this
		/// same list, not a copy.
		/// </summary>
		private List<UIExploEventAction> actions = new List<UIExploEventAction>();
		#endregion

		/// <summary>
		/// Static, so one flag is shared by every instance of this panel. It is set by Show and
		/// cleared at the start of HideSequence.
		/// </summary>
		public static bool isDisplayed;

		[SerializeField]
		private UIExploEventCancel btnEvent;

		/// <summary>
		/// Sets up the hidden state. The action description text and each child Image of it start
		/// fully transparent, so DisplayActionDescription can fade them in. Every child is expected
		/// to carry an Image.
		/// </summary>
		public void Initialize()
		{
			txtActionDescription.alpha = 0;
			foreach (Transform child in txtActionDescription.transform)
			{
				Image img = child.GetComponent<Image>();
				img.color = new Color(img.color.r, img.color.g, img.color.b, 0);
			}
			gameObject.SetActive(false);
		}

		public void Show(INodeDungeonEvent nodeEvent, bool isFirstTime)
		{
			// A second call while the panel is showing is ignored, so the sounds and intro tweens
			// do not restart.
			if (isDisplayed)
			{
				return;
			}
			isDisplayed = true;
			// Stops a HideSequence still running from an earlier Hide, so it cannot deactivate the
			// panel after this Show.
			StopAllCoroutines();

			// Sounds and music change only on the first display of an event. A FIGHT event also
			// stops the exploration music and starts the fight preparation music.
			if (isFirstTime)
			{
				if (nodeEvent.GetDungeonEvent().type == DungeonEvent.TYPE.FIGHT)
				{
					Camera.main.gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_Panneau_FIGHT");
					AssetLibrary.Get<SoundLibrary>().StopExploMusic();
					AssetLibrary.Get<SoundLibrary>().StartMusicPreparationFight();
				}
				else
				{
					Camera.main.gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_Aparitions_PANNEAUX");
					if (nodeEvent.GetDungeonEvent().type == DungeonEvent.TYPE.GLYPH)
					{
						Camera.main.gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_aparitions_PANNEAUX_DEVICE");
					}
				}
			}

			gameObject.SetActive(true);

			imgBlockRaycast.color = new Color(imgBlockRaycast.color.r, imgBlockRaycast.color.g, imgBlockRaycast.color.b, 0);
			imgBlockRaycast.DOKill();
			imgBlockRaycast.DOFade(0.99f, 0.5f);

			// The true argument includes inactive groups. Groups that HideSequence deactivated are
			// switched back on here and start transparent.
			foreach (CanvasGroup cg in GetComponentsInChildren<CanvasGroup>(true))
			{
				cg.gameObject.SetActive(true);
				cg.alpha = 0;
			}

			// The border grows from zero height while the whole panel scales from 0.75 to 1, both
			// over 0.2 s.
			imgBGBorder.transform.localScale = new Vector3(1, 0, 1);
			imgBGBorder.transform.DOKill();
			imgBGBorder.transform.DOScale(Vector3.one, 0.2f);

			transform.localScale = Vector3.one * 0.75f;
			transform.DOKill();
			transform.DOScale(1, 0.2f);

			imgBG.color = new Color(1, 1, 1, 0);
			imgBG.DOKill();
			// The background fades in only after a 0.2 s delay and takes another 0.2 s. Then the
			// child groups fade to full over 0.2 s more, so the content is fully visible about 0.6
			// s after Show.
			imgBG.DOFade(1f, 0.2f).SetDelay(0.2f).OnComplete(() =>
			 {
				 foreach (CanvasGroup cg in GetComponentsInChildren<CanvasGroup>())
				 {
					 cg.DOKill();
					 cg.DOFade(1, 0.2f);
				 }
			 });
		}

		public void Hide()
		{
			// HideSequence is a coroutine and can only start on an active object, so a panel that
			// is already hidden is left alone.
			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(HideSequence());
			}
		}

		System.Collections.IEnumerator HideSequence()
		{
			btnEvent.gameObject.SetActive(false);
			// Cleared before any waiting, so a Show arriving during the fade-out is accepted. That
			// Show's StopAllCoroutines then ends this sequence.
			isDisplayed = false;
			yield return 0;
			foreach (CanvasGroup cg in GetComponentsInChildren<CanvasGroup>())
			{
				cg.gameObject.SetActive(false);
			}
			foreach (UIExploEventAction act in actions)
			{
				Destroy(act.gameObject);
			}
			actions.Clear();

			imgBlockRaycast.DOKill();
			// Waits for the 1 s fade of the raycast blocker. It then hides the action description
			// and waits another 0.5 s before deactivating the panel, which is about 1.5 s plus a
			// few frames in total.
			yield return imgBlockRaycast.DOFade(0, 1f).WaitForCompletion();
			yield return 0;
			HideActionDescription();

			yield return new WaitForSeconds(0.5f);
			yield return 0;
			gameObject.SetActive(false);
		}

		public void ShowDialog(DungeonEventDialogInfo dungeonEventDialogInfo, bool isVictoryAction)
		{
			if (isVictoryAction)
			{
				 gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_Jingle_apresFIGHT_Panneau_EXPLO");
			}
			// Without an illustration the image object is hidden rather than keeping a stale
			// sprite.
			if (dungeonEventDialogInfo.illustration != null)
			{
				imgIllustration.gameObject.SetActive(true);
				imgIllustration.sprite = dungeonEventDialogInfo.illustration;
			}
			else
			{
				imgIllustration.gameObject.SetActive(false);
			}

			this.txtDescription.text = LocalizationManager.GetTranslation(dungeonEventDialogInfo.GetDescription());
			// The description object is hidden when the translation yields an empty string.
			if (string.IsNullOrEmpty(this.txtDescription.text))
			{
				txtDescription.gameObject.SetActive(false);
			}
			else
			{
				txtDescription.gameObject.SetActive(true);
			}

			// Old choice buttons are removed here, and ShowDialogActions spawns the new ones.
			foreach (var action in actions)
			{
				Destroy(action.gameObject);
			}
			actions.Clear();
		}

		public void ShowDialogActions(DungeonEventDialogInfo dungeonEventDialogInfo)
		{

			foreach (var action in actions)
			{
				Destroy((action).gameObject);
			}
			actions.Clear();

			// A single glyph choice switches the whole set to glyph buttons, including choices
			// that are not glyphs, and shows btnEvent for the node.
			List<DungeonEventDialogActionInfo> glyphDialogActions = dungeonEventDialogInfo.actions.FindAll((a) => { return a.eventDialogChoice.isGlyph; });
			if (glyphDialogActions.Count > 0)
			{
				btnEvent.Show(dungeonEventDialogInfo.nodeEvent);
				List<DungeonEventDialogActionInfo> list = new List<DungeonEventDialogActionInfo>();
				list.AddRange(dungeonEventDialogInfo.actions);
				// Only a copy is shuffled, so the dialog's own list keeps its order. Numbers start
				// at 1 in the shuffled order, so three choices get 1, 2 and 3.
				list.Shuffle();
				int c = 1;
				foreach (DungeonEventDialogActionInfo action in list)
				{
					UIExploEventAction prefab = Instantiate(prefabEventActionGlyph, containerAction);
					prefab.Initialize(action, c);
					actions.Add(prefab);
					c++;
				}

				return;
			}

			// Text choices get no btnEvent.
			btnEvent.gameObject.SetActive(false);

			int i = 1;
			List<DungeonEventDialogActionInfo> shuffledActions = new List<DungeonEventDialogActionInfo>(dungeonEventDialogInfo.actions);
			shuffledActions.Shuffle();
			foreach (DungeonEventDialogActionInfo action in shuffledActions)
			{
				UIExploEventAction prefab = Instantiate(prefabEventActionText, containerAction);
				prefab.Initialize(action, i);
				actions.Add(prefab);
				i++;
			}
		}

		/// <summary>
		/// Turns the reward section on and returns a new row under rewardContainer for the caller
		/// to fill.
		/// </summary>
		public UIReward CreateReward()
		{
			rewards.gameObject.SetActive(true);
			return Instantiate(prefabReward, rewardContainer);
		}

		/// <summary>
		/// Destroys every reward row and hides the reward section again.
		/// </summary>
		public void CleanReward()
		{
			for (int i = rewardContainer.childCount - 1; i >= 0; i--)
			{
				Destroy(rewardContainer.GetChild(i).gameObject);
			}
			rewards.gameObject.SetActive(false);
		}

		public void DisplayActionDescription(string text)
		{
			// Empty text leaves the description that is currently shown.
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			txtActionDescription.text = text;
			txtActionDescription.DOKill();
			txtActionDescription.DOFade(1, 0.5f);
			// The child images fade along with the text, matching the transparent state set in
			// Initialize.
			foreach (Transform child in txtActionDescription.transform)
			{
				child.GetComponent<Image>().DOKill();
				child.GetComponent<Image>().DOFade(1, 0.5f);

			}
		}

		public void HideActionDescription()
		{
			txtActionDescription.DOKill();
			txtActionDescription.DOFade(0, 0.5f);
			foreach (Transform child in txtActionDescription.transform)
			{
				child.GetComponent<Image>().DOKill();
				child.GetComponent<Image>().DOFade(0, 0.5f);
			}
		}

		public List<UIExploEventAction> GetActions()
		{
			return actions;
		}
	}
}
