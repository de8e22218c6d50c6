/*
 * Shows a reinforcement point count and dispatches the reinforcement event on click unless Disable
 * was called. Initialize hides the object.
 */
using Mechanicus.Dungeon.Input;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Mechanicus.Dungeon.UI
{
	public class UIBtnReinforcement : MonoBehaviour, IUIElement, IPointerClickHandler
	{
		[SerializeField] private TextMeshProUGUI txtLabel;

		/// <summary>
		/// Only gates clicks; the label and visuals do not change.
		/// </summary>
		private bool disabled;

		public void Initialize()
		{
			Hide();
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void Refresh(int startPoint, int maxPoint)
		{
			// For example, Refresh(3, 5) shows "3 / 5".
			txtLabel.text = startPoint + " / " + maxPoint;
		}

		public void Enable()
		{
			disabled = false;
		}

		public void Disable()
		{
			disabled = true;
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (disabled) return;
			InputEvents.OnBtnReinforcementClicked.Dispatch();
		}
	}
}
