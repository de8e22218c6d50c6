/*
 * Holds the label, color and icon for one tooltip line.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
	public class UIMouseInfoLine : MonoBehaviour
	{
		public Text label;
		public Color color;
		public Sprite icon;
	}
}
