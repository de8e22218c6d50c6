/*
 * A deploy slot that shows the name of the entity placed in it through Populate. Hovering colours
 * the name, and raises the static onHover only while the slot holds an entity. A left click
 * empties the slot and raises onRemoved and then onClicked. A right click only empties it and
 * raises onRemoved.
 */
#region
using System;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.UI;
#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// This object is a UI Slot.
    /// Each soldier is assigned to a slot which is placed at 
    /// the beginning of the Main scene.
    /// </summary>
    public class UIArkMechDeployEntitySlot : MonoBehaviour, IUIArkMechEntityData, IPointerClickHandler,
        IPointerEnterHandler, IPointerExitHandler
    {
        /// <summary>
        /// Passes the slot itself, so the listener knows which slot to fill.
        /// </summary>
        public event Action<EntityData, UIArkMechDeployEntitySlot> onClicked;
        public event Action onRemoved;
        /// <summary>
        /// Static, so a single listener covers the hover on every deploy slot.
        /// </summary>
        public static event Action<EntityData> onHover;

        protected EntityData data;

        public Text entityName;
        public Color normal, hover;

        private void Awake()
        {
            entityName.color = normal;
            entityName.text = String.Empty;
        }

        public EntityData GetData()
        {
            return data;
        }

        /// <summary>
        /// Virtual, so subclasses can also reset their own visuals when the slot is emptied.
        /// </summary>
        protected virtual void Clear()
        {
            data = null;
            entityName.color = normal;
            entityName.text = String.Empty;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Both buttons clear the slot first; only a left click goes on to raise onClicked.
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                Clear();
                
                onRemoved?.Invoke();
                Debug.Log("clicked");
                onClicked?.Invoke(data, this);
            }
            else if (eventData.button == PointerEventData.InputButton.Right)
            {
                Clear();
                onRemoved?.Invoke();
            }
        }

        /// <summary>
        /// Sets the data and name only and leaves the current colour as it is.
        /// </summary>
        public virtual void Populate(EntityData data)
        {
            this.data = data;
            entityName.text = data.GetName();
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // The hover event is skipped for an empty slot, but the name still takes the hover
            // colour.
            if (onHover != null && data != null)
                onHover(data);
            entityName.color = hover;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            entityName.color = normal;
        }
    }
}
