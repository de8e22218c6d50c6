/*
 * A text-only selector entry. It shows the entity's name, switches between the normal and hover
 * colours on enter and exit, and raises onSelected on a click with any mouse button.
 */
#region
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeployEntitySelectorItemSimpleText : UIArkMechDeployEntitySelectorItem, IPointerClickHandler
    {
        public Text nameText;
        public Color normal, hover;

        public void OnPointerClick(PointerEventData eventData)
        {
            onSelected.Invoke(data);
        }
        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);
            nameText.color = normal;
        }
        /// <summary>
        /// Resets the colour to normal as well as setting the name, so a freshly filled item never
        /// starts in the hover colour.
        /// </summary>
        public override void Populate(EntityData data)
        {
            base.Populate(data);
            nameText.text = data.GetName();
            nameText.color = normal;
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            base.OnPointerEnter(eventData);
            nameText.color = hover;
        }
    }
}
