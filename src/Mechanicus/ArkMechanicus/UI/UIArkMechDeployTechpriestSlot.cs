/*
 * A techpriest deploy slot that adds a portrait to the base slot. Populate reads the avatar sprite
 * and material from the TechpriestData and makes the portrait opaque white, and Clear removes the
 * sprite and makes the image fully transparent.
 */
#region
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// This object is a UI Slot.
    /// It's a slot dedicated to techpriests.
    /// </summary>
    public class UIArkMechDeployTechpriestSlot : UIArkMechDeployEntitySlot
    {
        public Image portrait;

        protected override void Clear()
        {
            base.Clear();
            portrait.sprite = null;
            // Color.clear hides the Image completely, even though it would otherwise draw a plain
            // rectangle with no sprite.
            portrait.color = Color.clear;
        }
        public override void Populate(EntityData data)
        {
            base.Populate(data);
            // Expects the data to be a TechpriestData; the `as` cast is used twice, once for the
            // sprite and once for the material.
            portrait.sprite = (data as TechpriestData).info.avatarEnabled;
            portrait.material = (data as TechpriestData).info.matAvatar;
            portrait.color = Color.white;
        }
    }
}
