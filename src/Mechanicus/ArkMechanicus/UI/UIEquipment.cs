/*
 * Represents one piece of equipment as a draggable icon in the customization UI, either loose
 * (NONE) or sitting in a customization slot (PLUGGED). Create instantiates the prefab, sets the
 * state from whether a slot was passed, sets the icon and builds a hidden details panel that
 * hovering shows. A drag moves the icon with the cursor and broadcasts begin, move and end through
 * static events that every instance shares. At drag end the item stays if its state is PLUGGED by
 * then; otherwise it plays a failure sound and destroys itself. Unplug asks the customization
 * window to free the slot and then destroys the item.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIEquipment : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>
        /// NONE items can be dragged; PLUGGED items are drawn slightly smaller and ignore drag
        /// input.
        /// </summary>
        public enum STATE
        {
            NONE,
            PLUGGED
        }

        public STATE state = STATE.NONE;

        public GameObject container;

        public Image imgBg;
        public Image imgHalo;
        public Image imgIcon;

        public UIArkMechCustomizationSlot arkMechCustomizationSlot;

        public IEquipment iEquipment;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0052:Supprimer les membres privés non lus", Justification = "<En attente>")]
        private EquipmentBehaviourModelCustomizeTechpriest custoBhv;

        private UIEquipmentInfos equipmentInfos;

        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string rollOverObjectEvent;
        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string rollOverWeaponEvent;
        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string beginDragObjectEvent;
        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string beginDragWeaponEvent;
        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string dropFailEvent;
        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string unEquipEvent;

        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] public UIBlueprint uiBlueprintRef;

        /// <summary>
        /// Kept so that the weapon sound started when a drag begins can be stopped if the drop
        /// fails.
        /// </summary>
        public FmodEventInstance instanceBeginDragWeaponEvent;

        /// <summary>
        /// These events are static, so a listener hears every UIEquipment instance; the dragged
        /// item is passed as the argument.
        /// </summary>
        public static event Action<UIEquipment> OnBeganDrag;
        public static event Action<UIEquipment> OnDrag;
        public static event Action<UIEquipment> OnEndDrag;

        public Vector3 DefaultScale
        {
            get
            {
                // Plugged items draw at 90% size, (0.9, 0.9, 0.9); loose ones draw at full size.
                return state == STATE.PLUGGED ? Vector3.one * .9f : Vector3.one;
            }
        }

        /// <summary>
        /// A null slot yields a loose NONE item, and passing a slot marks it PLUGGED. When the
        /// equipment has no icon behaviour, the prefab's sprite is kept. Scale, position and
        /// rotation are reset so the item sits at its parent's origin.
        /// </summary>
        public static UIEquipment Create([NotNull]Transform parent, [NotNull]IEquipment iEquipment, UIArkMechCustomizationSlot arkMechCustomizationSlot = null, UIBlueprint uiBlueprintRef = null)
        {
            UIEquipment uiEquipment = Instantiate(AssetLibrary.Get<UILibrary>().prEquipment, parent);

            uiEquipment.transform.localScale = Vector3.one;
            uiEquipment.transform.localPosition = Vector3.zero;
            uiEquipment.transform.localEulerAngles = Vector3.zero;

            uiEquipment.arkMechCustomizationSlot = arkMechCustomizationSlot;
            uiEquipment.iEquipment = iEquipment;
            uiEquipment.state = arkMechCustomizationSlot == null ? STATE.NONE : STATE.PLUGGED;

            uiEquipment.uiBlueprintRef = uiBlueprintRef;

            EquipmentBehaviourIcon icon = iEquipment.Get<EquipmentBehaviourIcon>();
            if (icon != null)
            {
                uiEquipment.imgIcon.sprite = icon.icon;
            }

            uiEquipment.custoBhv = iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();

            // The details panel is parented to the item and kept hidden until the pointer enters.
            if (uiEquipment.equipmentInfos == null)
            {
                uiEquipment.equipmentInfos = Instantiate(AssetLibrary.Get<UILibrary>().prEquipmentInfos);
                uiEquipment.equipmentInfos.Init(uiEquipment.transform);
                uiEquipment.equipmentInfos.Hide();
            }

            return uiEquipment;
        }

        public void Destroy()
        {
            Destroy(gameObject);
        }

        /// <summary>
        /// DefaultScale is applied only here, so state has to be set before the first frame, as
        /// Create does.
        /// </summary>
        private void Start()
        {
            imgHalo.gameObject.SetActive(false);
            container.transform.localScale = DefaultScale;
        }

        /// <summary>
        /// Returns an empty list when the equipment has no techpriest customization behaviour, so
        /// IsForSlot is then false for every slot.
        /// </summary>
        private List<SLOT> GetSlots()
        {
            List<SLOT> slots = new List<SLOT>();

            EquipmentBehaviourModelCustomizeTechpriest customizeTechpriest = iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
            if (customizeTechpriest == null)
            {
                return slots;
            }

            slots.AddRange(customizeTechpriest.GetAvailableSlots());

            return slots;
        }

        public bool IsForSlot(SLOT slot)
        {
            List<SLOT> slotsAvailablesOfItem = GetSlots();

            if (slotsAvailablesOfItem.Contains(slot) == false)
            {
                return false;
            }

            return true;
        }

        public void DispatchItemBeganDrag(UIEquipment equipment)
        {
            OnBeganDrag?.Invoke(equipment);
        }

        public void DispatchItemBeingDrag(UIEquipment equipment)
        {
            OnDrag?.Invoke(equipment);
        }

        public void DispatchItemStoppedDrag(UIEquipment equipment) {
            OnEndDrag?.Invoke(equipment);
        }

        void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

            // No details panel is shown while any drag is in progress.
            if (eventData.dragging)
            {
                return;
            }

            if (iEquipment != null && iEquipment != null)
            {
                equipmentInfos.Show(iEquipment.GetRefEquipment());
            }
        }

        void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

            equipmentInfos.Hide();
        }

        public void OnBeginDrag()
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

            // Only loose items start a drag; plugged ones can be removed through Unplug instead.
            if (state != STATE.NONE)
            {
                return;
            }

            equipmentInfos.Hide();

            DispatchItemBeganDrag(this);

            // Turning off the background's raycast lets pointer rays reach whatever lies beneath
            // the dragged icon.
            imgBg.raycastTarget = false;

            if (custoBhv != null)
            {
                // WEAPON_RIGHT or HANDS counts as a weapon. That sound is kept as an instance so a
                // failed drop can stop it, while other items play a one-shot object sound. Nothing
                // plays without the customization behaviour.
                if (custoBhv.GetAvailableSlots().Contains(SLOT.WEAPON_RIGHT) || custoBhv.GetAvailableSlots().Contains(SLOT.HANDS))
                {
                    instanceBeginDragWeaponEvent = new FmodEventInstance(beginDragWeaponEvent, null);
                    instanceBeginDragWeaponEvent.Start(0f, null);
                }
                else
                {
                    FmodExtensions.SafePlayOneShotAttached(gameObject, beginDragObjectEvent);
                }
            }
        }

        void IDragHandler.OnDrag(PointerEventData eventData)
        {
            if (state != STATE.NONE)
            {
                return;
            }

            Vector3 worldCursorPosition;
            RectTransform rectTransform = GetComponent<RectTransform>();
            // Projects the screen cursor onto the item's plane using the camera that saw the
            // press; if the projection fails, the item keeps its last position.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out worldCursorPosition))
            {
                rectTransform.position = worldCursorPosition;
            }

            DispatchItemBeingDrag(this);
        }

        void IEndDragHandler.OnEndDrag(PointerEventData eventData)
        {
            // While the UI is locked, the item is removed at once and no end-of-drag event is
            // sent.
            if (UIArkMechanicus.IsLocked)
            {
                Destroy();
                return;
            }

            DispatchItemStoppedDrag(this);
            imgHalo.gameObject.SetActive(false);

            imgBg.raycastTarget = true;

            // State is read after the OnEndDrag listeners have run, so a listener that plugs the
            // item keeps it alive here. Raycasts are then turned off on all child graphics,
            // inactive ones included, so the plugged icon no longer catches pointer events.
            if (state == STATE.PLUGGED)
            {
                Graphic[] graphics = GetComponentsInChildren<Graphic>(true);
                foreach (Graphic graphic in graphics)
                {
                    graphic.raycastTarget = false;
                }

                return;
            }

            // Not plugged at drop: the failure sound plays, any weapon drag sound is stopped, and
            // the item is destroyed.
            FmodExtensions.SafePlayOneShotAttached(gameObject, dropFailEvent);

            if(instanceBeginDragWeaponEvent != null)
            {
                instanceBeginDragWeaponEvent.Stop(2f);
            }

            Destroy();
        }

        public void Unplug()
        {
            // Only plugged items with a known slot can unplug, and an item in the BACKPACK_1 slot
            // never does.
            if (state != STATE.PLUGGED)
            {
                return;
            }

            if (arkMechCustomizationSlot == null)
            {
                return;
            }

            if (arkMechCustomizationSlot.slot == SLOT.BACKPACK_1)
            {
                return;
            }

            UIArkMechWindowCustomization window = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
            window.UnPlugItemToTechpriest(arkMechCustomizationSlot);

            FmodExtensions.SafePlayOneShotAttached(gameObject, unEquipEvent);
            Destroy();
        }
    }
}
