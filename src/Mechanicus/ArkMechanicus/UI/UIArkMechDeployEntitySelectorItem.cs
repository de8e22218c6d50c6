/*
 * Base class for a selector entry. It keeps the EntityData given to Populate, exposes onSelected
 * for the owning selector, and raises the static onHover with its data on pointer enter.
 * Subclasses draw the entry and decide when to raise onSelected.
 */
#region
using System;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    public abstract class UIArkMechDeployEntitySelectorItem : MonoBehaviour, IUIArkMechEntityData, IPointerEnterHandler, IPointerExitHandler
    {
        protected EntityData data;
        public Action<EntityData> onSelected;
        /// <summary>
        /// Static, so a single listener hears the hover for every item in every selector.
        /// </summary>
        public static Action<EntityData> onHover;

        public virtual void Populate(EntityData data)
        {
            this.data = data;
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            onHover?.Invoke(data);
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
        }
    }
}
