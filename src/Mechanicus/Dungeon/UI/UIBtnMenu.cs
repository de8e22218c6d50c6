/*
 * Dispatches the menu input event on every click, replacing the base click feedback.
 */
using Mechanicus.Dungeon.Input;
using UnityEngine.EventSystems;

namespace Mechanicus.Dungeon.UI
{
	public class UIBtnMenu : UIBtn, IUIElement
	{
		public override void OnPointerClick(PointerEventData eventData)
		{
			InputEvents.OnBtnMenuClicked.Dispatch();
		}

		public void Initialize()
		{
		}
	}
}
