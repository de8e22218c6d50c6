/*
 * Base for ship upgrade assets: subclasses apply their effect in Execute and describe it in
 * GetDescription, while unlock state comes from saved tech data.
 */
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

public abstract class ShipSkill : SerializedScriptableObject {
    public int tier;
    [Range(0, 1)]
    public float quality;
    public ShipSkill requiredShipSkill;
    public Sprite icon;

    public abstract void Execute();
    public abstract string GetDescription();

    public int cost = 1;

    public bool IsUnlocked() {
        return SaveManager.Get().dataArk.tech.HasUnlockedShipSkill(this);
    }
}
