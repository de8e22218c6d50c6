/*
 * Shows a blueprint as a stateful button carrying its equipment's icon. On hover it lazily builds
 * a details panel, plays a weapon or object roll-over sound and shows the blueprint's equipment. A
 * double-click while the customization window is open builds a loose UIEquipment and tries to plug
 * it into a free matching slot. Initialize must run before a double-click, because the slot lookup
 * reads the equipment instance it builds. Clicks, hover and drag start are also passed on through
 * public callbacks.
 */
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Sirenix.OdinInspector;
using Mechanicus.ArkMechanicus.Entities;
using ZenveVik.AssetLibrary;
using I2.Loc;

public class UIBlueprint : UIStateButton, IPointerClickHandler, IBeginDragHandler, IDragHandler
{
    [SerializeField] private Image icon;
    public Blueprint Blueprint;

    IEquipment iEquipment;

    UIEquipmentInfos equipmentInfos;
    public Action<Blueprint> onPointerEnter;
    public Action onPointerExit;
    public Action<UIBlueprint> onClick;
    public Action<UIBlueprint, PointerEventData> onBeginDrag;


    public bool silent;
    
    [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string rollOverObjectEvent;
    [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string rollOverWeaponEvent;

    public bool forceUnlock;

    [SerializeField] private Transform containerEquipmentInfo;

    /// <summary>
    /// Each enable adds the hover handlers and each disable removes them, so one pair stays
    /// attached per enabled period.
    /// </summary>
    private void OnEnable()
    {
        try
        {
            OnEnter += OnPointerEnter;
            OnExit += OnPointerExit;
        }
        catch (Exception e)
        {
        }
    }

    private void OnDisable()
    {
        try
        {
            OnEnter -= OnPointerEnter;
            OnExit -= OnPointerExit;
        } 
        catch (Exception e)
        {
        }
    }

    public void Initialize()
    {
        InitBlueprint();
        Refresh();
    }

    public void Initialize(Blueprint blueprint)
    {
        Blueprint = blueprint;
        InitBlueprint();
        Refresh();
    }
    
    /// <summary>
    /// Leaves the instance unchanged when there is no blueprint or no equipment; otherwise
    /// initialises it on the blank entity together with its additional skills.
    /// </summary>
    private void InitBlueprint()
    {
        if (Blueprint != null && Blueprint.GetEquipment() != null)
        {
            iEquipment = new EquipmentInstance(Blueprint.GetEquipment());
            iEquipment.Initialize(EntityEmpty.blank);

            foreach (ISkill skill in iEquipment.GetAdditionalSkills())
            {
                skill.Initialize(iEquipment, iEquipment.GetSkillable());
            }
        }
    }

    private void Update()
    {
        if (icon == null)
        {
            return;
        }

        if (Blueprint == null)
        {
            return;
        }

        // The sprite is reassigned every frame, so a change to the blueprint's equipment shows
        // without calling Refresh.
        icon.sprite = GetIcon();
    }

    public void Refresh()
    {
        // forceUnlock enables the button even for a locked blueprint.
        if (IsUnlocked() || forceUnlock)
        {
            Enable();
        }
        else
        {
            Disable();
        }
    }

    private bool IsUnlocked()
    {
        if (Blueprint == null)
        {
            return false;
        }

        return Blueprint.IsUnlocked();
    }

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

    /// <summary>
    /// Every call builds a new instance and a new loose UIEquipment under the enclosing Canvas,
    /// linked back to this button; the caller must destroy the item if it goes unused.
    /// </summary>
    public UIEquipment GetEquipment()
    {
        IEquipment iEquipment = new EquipmentInstance(Blueprint.GetEquipment());
        iEquipment.Initialize(EntityEmpty.blank);
        UIEquipment uiEquipment = UIEquipment.Create(GetComponentInParent<Canvas>().transform, iEquipment, uiBlueprintRef: this);

        return uiEquipment;
    }

    public Sprite GetIcon()
    {
        Equipment equipment = Blueprint.GetEquipment();
        if (equipment != null)
        {
            return equipment.Get<EquipmentBehaviourIcon>().icon;
        }
        return null;
    }

    /// <summary>
    /// Does nothing when silent or disabled. The panel is created once, under
    /// containerEquipmentInfo if that is set and otherwise under this button, and is reused on
    /// later hovers.
    /// </summary>
    public void OnPointerEnter(STATE state)
    {
        if (silent || state == STATE.DISABLE) {
            return;
        }

        if (equipmentInfos == null) {
            Transform parentEquipmentInfo = transform;

            if (containerEquipmentInfo != null) {
                parentEquipmentInfo = containerEquipmentInfo;
            }

            equipmentInfos = Instantiate(AssetLibrary.Get<UILibrary>().prEquipmentInfos, parentEquipmentInfo);

            equipmentInfos.Init(parentEquipmentInfo);
        }

        if (Blueprint == null) {
            return;
        }

        var equipment = Blueprint.GetEquipment();
        var custoBhv = equipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();

        if (custoBhv != null)
        {
            // WEAPON_RIGHT or HANDS picks the weapon sound; equipment without the customization
            // behaviour plays no sound.
            if (custoBhv.GetAvailableSlots().Contains(SLOT.WEAPON_RIGHT) || custoBhv.GetAvailableSlots().Contains(SLOT.HANDS))
            {
                FmodExtensions.SafePlayOneShotAttached(gameObject, rollOverWeaponEvent);
            }
            else
            {
                FmodExtensions.SafePlayOneShotAttached(gameObject, rollOverObjectEvent);
            }
        }

        equipmentInfos.Show(Blueprint.GetEquipment());
        onPointerEnter?.Invoke(Blueprint);
    }

    public void OnPointerExit()
    {
        if (silent || state == STATE.DISABLE)
        {
            return;
        }

        if (equipmentInfos == null)
        {
            return;
        }

        equipmentInfos.Hide();
        onPointerExit?.Invoke();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // A double-click tries to plug the item whether or not the blueprint is unlocked, and it
        // never reaches onClick.
        if (eventData.clickCount == 2)
        {
            if (!(UIArkMechanicus.currentWindow is UIArkMechWindowCustomization))
            {
                return;
            }

            UIArkMechWindowCustomization window = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
            List<UIArkMechCustomizationSlot> usedCustomizationSlots = window.GetCustomizationSlot(GetSlots());

            UIArkMechCustomizationSlot slot = null;
            UIEquipment uiEquipment = GetEquipment();            

            // There is no break, so the last free matching slot wins: with slots [A used, B free,
            // C free], C is chosen.
            foreach (UIArkMechCustomizationSlot s in usedCustomizationSlots) {
                if (!uiEquipment.IsForSlot(s.slot))
                {
                    continue;
                }
                if (s.UiEquipment != null)
                {
                    continue;
                }

                slot = s;
            }
            
            // When no slot is free, the failure is reported and the temporary item is destroyed;
            // the item is also destroyed if plugging is refused.
            if (slot == null)
            {
                window.PlugForbidden(ScriptLocalization.HUB.Customization_EquipmentEquip_Used);
                uiEquipment.Destroy();
                return;
            }

            if (!window.PlugItemToTechpriest(uiEquipment, slot))
            {
                uiEquipment.Destroy();
            }

            return;
        }

        // A single click is forwarded only for a blueprint that exists and is still locked.
        if(IsUnlocked())
        {
            return;
        }

        if (Blueprint == null)
        {
            return;
        }

        onClick?.Invoke(this);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        this.onBeginDrag?.Invoke(this, eventData);
    }

    /// <summary>
    /// Left empty because Unity's event system starts a drag only on an object that has an
    /// IDragHandler, so OnBeginDrag depends on it.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {

    }
}
