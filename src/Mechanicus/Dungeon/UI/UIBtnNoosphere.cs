/*
 * Sends press and release of the noosphere button to input events and plays the same sound for
 * both. On hover it adds a localized description label on top of the base border and tint
 * feedback, and Initialize hides the object.
 */
using I2.Loc;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Mechanicus.Dungeon.UI
{
	public class UIBtnNoosphere : UIBtn, IUIElement, IPointerDownHandler, IPointerUpHandler,
		IPointerEnterHandler, IPointerExitHandler
	{
		public void Initialize()
		{
			Hide();
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_EnterNoosphere");
			InputEvents.OnDispatchNoosphereClickDown.Dispatch();
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_EnterNoosphere");
			InputEvents.OnDispatchNoosphereClickUp.Dispatch();
		}

		public override void OnPointerEnter(PointerEventData eventData)
		{
			// Base runs first, and the label is shown even when base returns early for a
			// non-interactable button.
			base.OnPointerEnter(eventData);
			GetComponentInChildren<HUDTextInfo>(true).SetLine1(ScriptLocalization.UI.BtnNoosphereDescription, Color.white);
			GetComponentInChildren<HUDTextInfo>(true).ShowLine1();
		}

		public override void OnPointerExit(PointerEventData eventData)
		{
			base.OnPointerExit(eventData);
			GetComponentInChildren<HUDTextInfo>(true).ForceHide();
		}
	}
}
