/*
 * Builds a tooltip that follows the mouse. AddLine instantiates a colored text line under the
 * container, Show reveals the tooltip only when at least one line exists, and Hide destroys every
 * line before deactivating. Initialize must run first because Update and AddLine use the cached
 * RectTransform.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
	public class UIMouseInfo : MonoBehaviour, IUIElement
	{
		private RectTransform rectTransform;
		private readonly List<UIMouseInfoLine> lines = new List<UIMouseInfoLine>();

		public GameObject prefabUIMouseInfoLine;
		public GameObject container;

		public void Initialize()
		{
			rectTransform = GetComponent<RectTransform>();
		}

		public void Hide()
		{
			Remove();
			gameObject.SetActive(false);
		}

		public void Remove()
		{
			lines.Clear();

			// The list is emptied before the child objects go, and Unity's Destroy removes them at
			// the end of the frame, not at once.
			foreach (Transform t in container.transform)
			{
				Destroy(t.gameObject);
			}
		}

		private void Update()
		{
			rectTransform.anchoredPosition = UnityEngine.Input.mousePosition + new Vector3(16, 8);
		}

		public void AddLine(string text, Color color)
		{
			GameObject go = Instantiate(prefabUIMouseInfoLine);
			go.transform.SetParent(container.transform);

			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;

			UIMouseInfoLine line = go.GetComponent<UIMouseInfoLine>();
			lines.Add(line);

			line.label.text = text;
			line.color = color;
			line.label.color = color;

			// Each line is sized before the container because the container's fitted size is
			// worked out from its children's sizes.
			go.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
			go.GetComponent<ContentSizeFitter>().SetLayoutVertical();
			
			container.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
			container.GetComponent<ContentSizeFitter>().SetLayoutVertical();

			Update();
		}

		public void Show()
		{
			if(lines.Count == 0)
			{
				return;
			}

			gameObject.SetActive(true);

			foreach(UIMouseInfoLine line in lines)
			{
				line.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
				line.GetComponent<ContentSizeFitter>().SetLayoutVertical();
			}

			container.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
			container.GetComponent<ContentSizeFitter>().SetLayoutVertical();

			Update();
		}
	}
}
