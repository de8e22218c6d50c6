/*
 * One slot in a deploy window that shows a unit or techpriest: its portrait, a life and armor HUD,
 * and a remove button. A Populate overload fills the slot, Clean empties it, and Lock and Unlock
 * toggle an overlay. A left click passes the held data to the latest OnSelected callback, and a
 * right click hands it to whichever remove callback Populate stored. Initialize runs first in
 * Populate and Clean so the life HUD exists before it is used.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIArkMechWindowDeployUnit : MonoBehaviour, IUIElement, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
	public event Action<EntityData> OnSelected;

	/// <summary>
	/// For an entity, the health bar shows max HP as both current and maximum, and only the entity
	/// remove callback is kept.
	/// </summary>
	public void Populate(EntityData entityData, Action<EntityData> onSelected, Action<EntityData> onRemove)
	{
		Initialize();

		this.entityData = entityData;

		portrait.gameObject.SetActive(true);
		portrait.sprite = entityData.baseData.sprAvatar;
		portrait.material = entityData.baseData.matAvatar;
		// Replaces the callback passed by the previous Populate call, so one click fires only the
		// latest one.
		OnSelected -= populatedOnSelected;
		populatedOnSelected = onSelected;
		OnSelected += onSelected;
		this.onRemove = onRemove;
		onRemoveTechpriest = null;

        hudEntityLife.gameObject.SetActive(true);
        hudEntityLife.Reveal();
        hudEntityLife.SetHealth((int)entityData.attributes.GetValue<AttributeHPMax>(null), (int)entityData.attributes.GetValue<AttributeHPMax>(null), false);
        hudEntityLife.SetArmorPhysical((int)entityData.attributes.GetValue<AttributeArmorPhysicalMax>(null));                
        hudEntityLife.SetArmorEnergetic((int)entityData.attributes.GetValue<AttributeArmorEnergeticMax>(null));

        btnRemove.SetActive(true);
	}

	/// <summary>
	/// Stores the techpriest in the shared entityData field and shows its current life against max
	/// HP. Only the techpriest remove callback is kept.
	/// </summary>
	public void Populate(TechpriestData techpriestData, Action<EntityData> onSelected, Action<TechpriestData> onRemove)
	{
		Initialize();
		
		this.entityData = techpriestData;
		
		portrait.gameObject.SetActive(true);
		portrait.sprite = techpriestData.GetInfo().avatarEnabled;
        portrait.material = techpriestData.GetInfo().matAvatar;
        OnSelected -= populatedOnSelected;
        populatedOnSelected = onSelected;
        OnSelected += onSelected;
		this.onRemove = null;
		onRemoveTechpriest = onRemove;

        hudEntityLife.gameObject.SetActive(true);
        hudEntityLife.Reveal();
        hudEntityLife.SetHealth(techpriestData.GetLife(), (int)techpriestData.attributes.GetValue<AttributeHPMax>(null), false);
        hudEntityLife.SetArmorPhysical((int)techpriestData.attributes.GetValue<AttributeArmorPhysicalMax>(null));
        hudEntityLife.SetArmorEnergetic((int)techpriestData.attributes.GetValue<AttributeArmorEnergeticMax>(null));

        btnRemove.SetActive(true);
	}

	/// <summary>
	/// Clears only what is shown. OnSelected and the remove callbacks stay attached, so a later
	/// click passes null to them.
	/// </summary>
	public void Clean()
	{
		Initialize();

        entityData = null;

        portrait.gameObject.SetActive(false);

        hudEntityLife.gameObject.SetActive(false);

        btnRemove.SetActive(false);
    }

	public void Lock()
	{
		locker.gameObject.SetActive(true);
		btnRemove.SetActive(false);
	}

	/// <summary>
	/// Only hides the overlay. The remove button that Lock hid comes back only on the next
	/// Populate.
	/// </summary>
	public void Unlock(){
		locker.gameObject.SetActive(false);
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if(eventData.button == PointerEventData.InputButton.Left)
		{
			if(OnSelected != null)
				OnSelected(entityData);
		}	

		if(eventData.button == PointerEventData.InputButton.Right)
		{
			Remove();
		}
	}

	/// <summary>
	/// Populate leaves at most one of these callbacks set. The techpriest one gets the field cast
	/// back with as, which yields null for a non-techpriest.
	/// </summary>
	public void Remove(){
		if(onRemove != null)
			onRemove(this.entityData);
		if(onRemoveTechpriest != null)
			onRemoveTechpriest(this.entityData as TechpriestData);
	}

	/// <summary>
	/// Returns whether this slot holds the given data or whether force is set. On a match the
	/// highlight is tinted white, otherwise blue. Passing null matches every empty slot.
	/// </summary>
	public bool Select(EntityData entityData, bool force = false){
		if(entityData == this.entityData || force)
		{
			imgSelected.color = new Color(1, 1, 1);
			return true;
		}
			
		else
		{
			imgSelected.color = new Color(0, 0.5f, 1);
			return false;
		}
	}

	void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
	{
		if (entityData == null)
		{
			return;
		}

		if (GetComponentInChildren<HUDTextInfo>() == null)
			return;

		GetComponentInChildren<HUDTextInfo>().SetLine1(entityData.GetName(), Color.white);
		GetComponentInChildren<HUDTextInfo>().ShowLine1(-1f);
	}

	void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
	{
		if (GetComponentInChildren<HUDTextInfo>() == null)
			return;

		GetComponentInChildren<HUDTextInfo>().ForceHide();
	}

	/// <summary>
	/// The life HUD is created once and then reused, so Populate and Clean can call this
	/// repeatedly. The text info is re-initialized on every call.
	/// </summary>
	public void Initialize(){
        if (hudEntityLife == null)
        {
            hudEntityLife = Instantiate(AssetLibrary.Get<UILibrary>().prefabHudEntityLife, transform);
            hudEntityLife.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -2);
        }

        if (GetComponentInChildren<HUDTextInfo>() != null)
			GetComponentInChildren<HUDTextInfo>().Initialize();
	}

    public void Hide()
    {
    }

	private EntityData entityData;

	/// <summary>
	/// Holds the delegate last added to OnSelected so the next Populate can unsubscribe it.
	/// </summary>
	private Action<EntityData> populatedOnSelected;

	public Action<EntityData> onRemove;

	public Action<TechpriestData> onRemoveTechpriest;

    public Image portrait;
	public Image imgSelected;
	public Image locker;

	private HUDEntityLife hudEntityLife;

	[SerializeField]
	private GameObject btnRemove;
}
