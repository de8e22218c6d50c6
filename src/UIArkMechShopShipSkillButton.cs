/*
 * Button for one ship skill: Refresh shows its description and switches to normal state when the
 * skill is owned, disabled otherwise, and any press is forwarded to onClicked with this button.
 */
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using UnityEngine;
using UnityEngine.UI;

public class UIArkMechShopShipSkillButton : UIStateButton
{
    public ShipSkill shipSkill;
    public Transform popupContainer;
    public Text skillDescription;

    public System.Action<UIArkMechShopShipSkillButton> onClicked;

    protected override void Start()
    {
        base.Start();

        OnPressed += Pressed;
        // A skill not owned shows disabled: its press opens the shop's popup that buys it too.
        OnDisablePressed += Pressed;

        popupContainer.DetachToCanvas();
    }

    public void Refresh()
    {
        skillDescription.text = shipSkill.GetDescription();

        // Ownership is read from the save on each call, so Refresh must be called again after a
        // purchase to update the state.
        if (SaveManager.Get().dataArk.tech.HasUnlockedShipSkill(shipSkill))
        {
            SetState(UIStateButton.STATE.NORMAL);
        }
        else
        {
            SetState(UIStateButton.STATE.DISABLE);
        }
    }

    private void Pressed()
    {
        if(onClicked != null)
        {
            onClicked(this);
        }
    }
}
