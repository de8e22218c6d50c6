/*
 * Tech tree entry for one troop blueprint: Refresh fills its name with tier and portrait and sets
 * the button normal when unlocked, disabled otherwise; clicks are forwarded through onClicked.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using System;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UIStateButton))]
public class UIArkMechTechTreeTroop : UIStateButtonEffect
{
    public TroopBlueprint troopBlueprint;

    public Image portrait;
    public Text namePopup;
    public Action<UIArkMechTechTreeTroop> onClicked;

    void OnEnable()
    {
        // Subscribing on enable and removing on disable keeps exactly one handler while active and
        // none while disabled.
        Button.OnClicked += OnClicked;
    }

    void OnDisable()
    {
        Button.OnClicked -= OnClicked;
    }

    public void Refresh()
    {
        var dataArk = SaveManager.Get().dataArk;
        var data = troopBlueprint.troop;

        if (data != null)
        {
            // The tier label reuses the canticle level format string.
            string tier = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Canticle.CanticleLevel, troopBlueprint.tier);

            namePopup.text = I2LocalizationManager.TranslateAndFormat(data.unitName) + " " + tier;

            portrait.sprite = data.sprAvatar;
            portrait.material = data.matAvatar;
        }

        // Unlock state is read from the save, so after a purchase the entry needs Refresh again.
        bool unlocked = dataArk.team.IsTroopUnlocked(troopBlueprint);

        if (unlocked)
        {
            Button.SetState(UIStateButton.STATE.NORMAL);
        }
        else
        {
            Button.SetState(UIStateButton.STATE.DISABLE);
        }
    }

    private void OnClicked()
    {
        onClicked?.Invoke(this);
    }
}
