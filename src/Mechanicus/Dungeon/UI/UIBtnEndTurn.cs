/*
 * Turns a press of the end-turn state button into a sound and the end-turn input event. The sound
 * depends on whether the button is disabled, but the event is dispatched either way, and
 * Initialize hides the object.
 */
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Input;
using UnityEngine.EventSystems;

namespace Mechanicus.Dungeon.UI
{
	public class UIBtnEndTurn : UIStateButtonEffect, IUIElement
	{
		private void Start()
		{
			Button.OnPressed += Pressed;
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

			InputEvents.OnBtnEndTurnClicked.Dispatch();
		}

		public void Initialize()
		{
			Hide();
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
