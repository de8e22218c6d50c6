/*
 * Shows one label/value pair and, while the pointer is over it, feeds a list of description lines
 * into the shared UIMouseInfo tooltip. SetValue fills the two texts and SetDescription stores the
 * lines. On enter the handler appends each line and shows the tooltip; on exit it hides it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace Mechanicus.Dungeon.UI
{
    public class UICharac : MonoBehaviour
        , IUIElement
        , IPointerEnterHandler
        , IPointerExitHandler
    {
        public Text txtLabel;
        public Text txtValue;
        /// <summary>
        /// Starts as an empty list rather than null, so hovering before SetDescription still shows
        /// the tooltip, just with no lines added.
        /// </summary>
        private List<string> descriptions = new List<string>();

        public void Initialize()
        {
            txtLabel.text = string.Empty;
            txtValue.text = string.Empty;
        }
        public void SetValue(string label, string value)
        {
            txtLabel.text = label;
            txtValue.text = value;
        }

        public void Show()
        {
        }

        public void Hide()
        {
        }

        public void SetDescription(List<string> descriptions)
        {
            // Keeps the caller's list itself, so changes the caller makes to it later show on the
            // next hover; passing null turns the tooltip off for this element.
            this.descriptions = descriptions;
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if(descriptions != null)
            {
                foreach(string description in descriptions)
                {
                    UIManager.GetUI<UIMouseInfo>().AddLine(description, Color.white);
                }
                UIManager.GetUI<UIMouseInfo>().Show();
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            UIManager.GetUI<UIMouseInfo>().Hide();
        }
    }
}
