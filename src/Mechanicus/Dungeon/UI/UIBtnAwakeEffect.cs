/*
 * Shows a list of description lines in the shared mouse info popup while the pointer is over this
 * icon button, and hides the popup on exit. The hover callbacks are subscribed in Awake, and
 * SetDescription replaces the list that the next hover reads.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Sirenix.Utilities;
using System.Collections.Generic;
using I2.Loc;

namespace Mechanicus.Dungeon.UI
{
	/// <summary>
	/// Icon button showing its descriptions in the mouse info popup while hovered.
	/// </summary>
	public class UIBtnAwakeEffect : UIIconButton
	{
		List<string> descriptions = new List<string>();
		public UIBtnAwakeEffect() { }

		private void Awake()
		{
			OnEnter += ShowDescription;
			OnExit += HideDescription;
		}

		private void ShowDescription(UIStateButton.STATE state)
		{
			if (descriptions != null)
			{
				foreach (string desc in descriptions)
				{
					UIManager.GetUI<UIMouseInfo>().AddLine(desc, Color.white);
				}
				UIManager.GetUI<UIMouseInfo>().Show();
			}
		}

		private void HideDescription()
		{
			UIManager.GetUI<UIMouseInfo>().Hide();
		}

		public void SetDescription(List<string> descriptions)
		{
			// Stores the caller's list reference, so changes the caller makes to that list appear
			// on the next hover.
			this.descriptions = descriptions;
		}
	}
}
