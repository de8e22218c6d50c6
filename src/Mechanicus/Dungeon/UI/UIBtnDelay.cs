/*
 * Drives a turn button that shows either delay or end-turn art and label, depending on the flag
 * passed to Refresh. After StartNoMoreAction, Update counts time, and after 5 seconds it starts a
 * looping fade on the shining image; StopNoMoreAction stops the count and fades the image out. A
 * press plays a sound chosen by whether the state button is disabled, then dispatches the
 * delay-turn event in either case.
 */
using DG.Tweening;
using I2.Loc;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
	public class UIBtnDelay : UIStateButtonEffect, IUIElement, IPointerEnterHandler, IPointerExitHandler
	{
		public Image icoDelay;

		public Image icoEnd;

		public GameObject btnEndTurn;

		public GameObject bgEnd;

		public GameObject bgDelay;

		public Image imgShining;

		/// <summary>
		/// Remembers the last Refresh mode so that hovering can reapply the matching label.
		/// </summary>
		private bool isDelay;
		private float noMoreActionElapsed;
		private bool noMoreActionActivated;
		private bool noMoreActionDisplayed;

		private void Start()
		{
			Button.OnPressed += Pressed;
			// The shining image starts fully transparent, so it shows only while the looping fade
			// runs.
			imgShining.color = new Color(imgShining.color.r, imgShining.color.g, imgShining.color.b, 0f);
		}

		private void Update()
		{
			if (noMoreActionActivated == false) return;
			noMoreActionElapsed += Time.deltaTime;
			// This check stays true on every frame after 5 seconds; the displayed flag in
			// StartShining keeps the tween from restarting each frame.
			if (noMoreActionElapsed >= 5f)
			{
				StartShining();
			}
		}

		public void Refresh(bool canDelay = false)
		{
			isDelay = canDelay;
			if (canDelay)
			{
				icoDelay.gameObject.SetActive(true);
				icoEnd.gameObject.SetActive(false);
				bgEnd.SetActive(false);
				bgDelay.SetActive(true);
				btnEndTurn.SetActive(true);
				GetComponentInChildren<HUDTextInfo>(true).SetLine1(ScriptLocalization.UI.BtnDelayTurn, Color.white);
			}
			else
			{
				icoDelay.gameObject.SetActive(false);
				icoEnd.gameObject.SetActive(true);
				bgEnd.SetActive(true);
				bgDelay.SetActive(false);
				btnEndTurn.SetActive(false);
				GetComponentInChildren<HUDTextInfo>(true).SetLine1(ScriptLocalization.UI.BtnEndTurn, Color.white);
			}
		}

		public void StartNoMoreAction()
		{
			noMoreActionActivated = true;
			noMoreActionElapsed = 0f;
		}

		public void StopNoMoreAction()
		{
			noMoreActionActivated = false;
			StopShining();
		}

		private void StartShining()
		{
			if (noMoreActionDisplayed == true) return;
			// Kills any running fade, such as the fade-out from StopShining, before starting a
			// fade toward 1 that yoyos back; a loop count of -1 repeats it without end.
			imgShining.DOKill(false);
			imgShining.DOFade(1f, 0.3f).SetLoops(-1, LoopType.Yoyo);
			noMoreActionDisplayed = true;
		}

		private void StopShining()
		{
			if (noMoreActionDisplayed == false) return;
			imgShining.DOKill(false);
			imgShining.DOFade(0f, 0.2f);
			noMoreActionDisplayed = false;
			noMoreActionElapsed = 0f;
		}

		private void Pressed()
		{
			if (Button.state != UIStateButton.STATE.DISABLE)
			{
				SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_EndTurn");
			}
			else
			{
				SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_bouton_impossible_Fight");
			}

			// The event is dispatched even when the button is disabled; only the sound differs.
			InputEvents.OnBtnDelayTurnClicked.Dispatch();
		}

		public void Initialize()
		{
			Hide();
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
		{
			if (isDelay)
			{
				GetComponentInChildren<HUDTextInfo>(true).SetLine1(ScriptLocalization.UI.BtnDelayTurn, Color.white);
			}
			else
			{
				GetComponentInChildren<HUDTextInfo>(true).SetLine1(ScriptLocalization.UI.BtnEndTurn, Color.white);
			}

			GetComponentInChildren<HUDTextInfo>(true).ShowLine1();
		}

		void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
		{
			GetComponentInChildren<HUDTextInfo>(true).ForceHide();
		}
	}
}
