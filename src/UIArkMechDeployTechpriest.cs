/*
 * Portrait button for one tech-priest on the deployment screen. Setup shows it unselected. A click
 * on a naked tech-priest shows a deployment refusal; otherwise the click asks the owner to select
 * or unselect through the callbacks. The click itself changes neither the look nor the selected
 * flag; only Select and Unselect do.
 */
using System;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using DG.Tweening;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIArkMechDeployTechpriest : UIStateButton, IPointerClickHandler
{
    public Action<UIArkMechDeployTechpriest, TechpriestData> onSelected;
    public Action<TechpriestData> onUnselected;
    private bool selected;
    
    private TechpriestData data;
    public TechpriestData Data => data;
    
    //Sprites
    private Sprite normalBorder;
    
    //Components
    [SerializeField]
    private Image portrait;
    [SerializeField]
    private Image border;
    [SerializeField]
    private Image warning;
    [SerializeField]
    private Image canLevelUp;
    [SerializeField]
    private Sprite disabledBorder;
    [SerializeField]
    private Image locker;
    [SerializeField]
    private Text techpriestName;

    public void Setup(TechpriestData data)
    {
        this.data = data;
        selected = false;
        locker.gameObject.SetActive(false);
        techpriestName.text = data.GetName();

        // Caches the border sprite set on the object before disabledBorder replaces it, so Select
        // can restore it.
        normalBorder = border.sprite;
        // A naked tech-priest gets the disabled avatar, no material and a visible warning icon.
        portrait.sprite = data.IsNaked()?data.GetInfo().avatarDisabled:data.GetInfo().avatarEnabled;
        portrait.material = data.IsNaked() ? null : data.GetInfo().matAvatar;
        border.sprite = disabledBorder;
        warning.gameObject.SetActive(data.IsNaked());
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if(data == null)
            return;

        // Naked tech-priests cannot be deployed: the deployment panel shows the refusal message,
        // and no callback or sound fires.
        if (data.IsNaked())
        {
            UIArkMechWindowMission missionUI = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
            missionUI.deploymentWindow.DeployForbidden(ScriptLocalization.UI.DeployNakedConfirm);
            return;
        }

        // The selected flag only decides which callback runs.
        if (!selected)
        {
            onSelected?.Invoke(this, data);
        }
        else
        {
            onUnselected?.Invoke(data);
        }
        
        FmodExtensions.SafePlayOneShotAttached(gameObject, Data.info.sfxSelectionHub);
    }

    public void Select()
    {
        // Unselect leaves the portrait colour unchanged.
        portrait.color = Color.white;
        border.sprite = normalBorder;
        selected = true;
    }
    public void Unselect()
    {
        border.sprite = disabledBorder;
        selected = false;
    }
}
