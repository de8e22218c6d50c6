/*
 * Counter for one troop type on the deployment screen. Units are added with the add button or a
 * left click, and removed with the remove button or a right click. Each change notifies the owner
 * through onAdd or onRemove before quantity changes; Refresh then redraws texts and button states
 * and invokes onUpdate. CanAdd, supplied by the owner, gates adding. The getters turn quantity
 * into capacity used, mission cost and a list of new entities.
 */
using System;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIArkMechDeployTroopSlot : UIStateButton, IPointerClickHandler
{
    //State
    int selectedQuantity;

    //Components
    //Texts
    public Text                    name;
    public Image                   portrait;
    public Image                   border;
    public Image                   locker;
    private Sprite                 normalBorder;
    public Sprite                  disabledBorder;
    public Text                    number;
    public Text                    cost;

    //Buttons
    public Button                  add;
    public Button                  remove;

    //Actions
    public Action<EntityData>     onAdd;
    public Action<EntityData>     onRemove;
    public Action                     onUpdate;

    public GameObject goQuantity;

    public UIArkMechCostHandler costHandler;

    public GameObject prefabCognitionCost;
    public GameObject cognitionCostContainer;

    private Func<bool> CanAdd;
    private EntityData entityData;
    public EntityData EntityData => entityData;

    private int quantity;

    public void Setup(EntityData data, Func<bool> CanAdd, Action onUpdate = null, Action<EntityData> onAdd = null, Action<EntityData> onRemove = null)
    {
        entityData = data;
        this.CanAdd = CanAdd;
        this.onUpdate = onUpdate;
        this.onAdd = onAdd;
        this.onRemove = onRemove;
        // Caches the border sprite from the object before disabledBorder replaces it. UpdateState
        // then switches between the two.
        normalBorder = border.sprite;
        border.sprite = disabledBorder;

        // Clearing the listeners first keeps repeated Setup calls from stacking duplicate
        // handlers.
        add.onClick.RemoveAllListeners();
        add.onClick.AddListener(Add);

        remove.onClick.RemoveAllListeners();
        remove.onClick.AddListener(Remove);

        quantity = 0;
        locker.gameObject.SetActive(false);
        costHandler.gameObject.SetActive(true);
        cognitionCostContainer.SetActive(true);
        
        if(cognitionCostContainer!=null)
        {
            cognitionCostContainer.SetActive(data.baseData.IsTroop());
            
            foreach (Transform child in cognitionCostContainer.transform)
                Destroy(child.gameObject);

            // Creates one icon per point of deployment cognition cost, so 3 gives three icons. The
            // container ends up shown only when the cost is above zero.
            int cog = data.GetDeploymentCognitionCost();
            if (cog > 0)
            {
                cognitionCostContainer.SetActive(true);
            }
            else
            {
                cognitionCostContainer.SetActive(false);
            }

            for (int i = 0; i < cog; i++)
            {
                Instantiate(prefabCognitionCost, cognitionCostContainer.transform);
            }
        }
        
        

        // Refresh also invokes onUpdate, so Setup already notifies the owner once.
        Refresh();
    }

    void Refresh()
    {
        name.text = entityData.GetName();
        portrait.sprite = entityData.baseData.sprAvatar;
        number.text = quantity.ToString();
        cost.text = entityData.baseData.deploymentCost.ToString();
        costHandler.Initialize(entityData.baseData.GetMissionDeploymentCost());

        UpdateState();

        //Update deployment for other slots
        onUpdate?.Invoke();
    }

    public void UpdateState()
    {
        // The add button follows CanAdd at call time. The remove button and the highlighted border
        // need at least one unit.
        if (CanAdd.Invoke() == false)
        {
            add.interactable = false;
        }
        else
        {
            add.interactable = true;
        }

        if (quantity == 0)
        {
            remove.interactable = false;
            border.sprite = disabledBorder;
        }
        else
        {
            remove.interactable = true;
            border.sprite = normalBorder;
        }
    }

    void Add()
    {
        // Rechecks CanAdd at click time and notifies the owner before quantity grows.
        if (CanAdd.Invoke())
        {
            onAdd?.Invoke(entityData);

            quantity++;
            Refresh();
        }
    }

    public void Remove()
    {
        // At zero this does nothing: no callback fires and quantity never goes negative.
        if (quantity > 0)
        {
            onRemove?.Invoke(entityData);
            
            quantity--;
            Refresh();
        }
    }

    public int GetDeploymentCapacityUsed()
    {
        // For example, 3 units with deploymentCost 2 use 6 capacity.
        return quantity * entityData.baseData.deploymentCost;
    }
    public int GetMissionCost()
    {
        return quantity * entityData.baseData.GetMissionDeploymentCost();
    }

    /// <summary>
    /// Builds a fresh EntityData from baseData for each counted unit, so a quantity of 0 gives an
    /// empty list.
    /// </summary>
    public List<EntityData> GetEntities()
    {
        List<EntityData> list = new List<EntityData>();

        for (int i = 0; i < quantity; i++)
        {
            list.Add(EntityData.Create(entityData.baseData));
        }

        return list;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if(entityData == null)
            return;

        if (eventData.button == PointerEventData.InputButton.Left)
        {
            UIArkMechWindowMission missionUI = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
            // Unlike the add button, a left click also needs approval from the deployment window's
            // CanAddTroop, and it plays the unit's selection sound.
            if(!missionUI.deploymentWindow.CanAddTroop(this))
                return;
            
            if (CanAdd.Invoke())
            {
                onAdd?.Invoke(entityData);
                
                FmodExtensions.SafePlayOneShotAttached(gameObject, EntityData.baseData.sfxSelectionHub);

                quantity++;
                Refresh();
            }
        }
        if (eventData.button == PointerEventData.InputButton.Right)
        {
            Remove();
        }
        
    }
}
