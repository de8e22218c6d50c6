/*
 * Gives menu-style buttons shared pointer feedback. Hover swaps the normal border for the hover
 * border and raises the image alpha from 0.8 to 1, exit restores both, and a click sets full
 * alpha. Each handler returns early while the Button is not interactable, so a disabled button
 * keeps the tint SetInteractable gave it. Subclasses override the virtual handlers and Awake and
 * call base to keep this feedback.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
	public abstract class UIBtn : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
	{
		[SerializeField] protected Image image;

		[SerializeField] protected Button button;

		[SerializeField] public Image borderNormal;

		[SerializeField] public Image borderHover;

		/// <summary>
		/// Tint used by SetInteractable(false); only its RGB is used, and the alpha is replaced by
		/// 0.8.
		/// </summary>
		public Color colorDisabled = new Color(0.5f, 0.5f, 0.5f, 1f);
		public Color colorNormal = Color.white;

		protected virtual void Awake()
		{
			// Starts in the resting look that OnPointerExit also restores: normal tint at 0.8
			// alpha, with only the normal border shown.
			if (image != null) image.color = new Color(colorNormal.r, colorNormal.g, colorNormal.b, 0.8f);
			if (borderNormal != null) borderNormal.gameObject.SetActive(true);
			if (borderHover != null) borderHover.gameObject.SetActive(false);
		}

		public void Show()
		{
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void SetInteractable(bool interactable)
		{
			button.interactable = interactable;
			if (interactable)
			{
				if (image != null)
				{
					image.color = new Color(colorNormal.r, colorNormal.g, colorNormal.b, 0.8f);
				}
			}
			else
			{
				if (image != null)
				{
					image.color = new Color(colorDisabled.r, colorDisabled.g, colorDisabled.b, 0.8f);
				}
			}
		}

		public virtual void OnPointerEnter(PointerEventData eventData)
		{
			if (button.interactable == false) return;
			if (borderHover != null)
			{
				borderHover.gameObject.SetActive(true);
			}

			if (borderNormal != null)
			{
				borderNormal.gameObject.SetActive(false);
			}

			if (image != null)
			{
				image.color = new Color(colorNormal.r, colorNormal.g, colorNormal.b, 1f);
			}
		}

		public virtual void OnPointerExit(PointerEventData eventData)
		{
			// The mouse info popup is hidden before the interactable check, so leaving a disabled
			// button still closes any tooltip that is open.
			UIManager.GetUI<UIMouseInfo>().Hide();
			if (button.interactable == false) return;
			if (borderHover != null)
			{
				borderHover.gameObject.SetActive(false);
			}

			if (borderNormal != null)
			{
				borderNormal.gameObject.SetActive(true);
			}

			if (image != null)
			{
				image.color = new Color(colorNormal.r, colorNormal.g, colorNormal.b, 0.8f);
			}
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (button.interactable == false) return;

			if (image != null)
			{
				image.color = new Color(colorNormal.r, colorNormal.g, colorNormal.b, 1f);
			}
		}
	}
}
