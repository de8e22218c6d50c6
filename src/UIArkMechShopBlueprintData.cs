/*
 * Holds the three tiers of one blueprint and picks which tier the shop offers next.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Config;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using UnityEngine;
using UnityEngine.UI;

public class UIArkMechShopBlueprintData : MonoBehaviour
{
    [SerializeField]
    private Blueprint blueprintLvl1;

    [SerializeField]
    private Blueprint blueprintLvl2;

    [SerializeField]
    private Blueprint blueprintLvl3;

    public Sprite overrideIcon;

    public Blueprint GetFirstBlueprint()
    {
        return blueprintLvl1;
    }
    /// <summary>
    /// Returns the first tier in level order that is not yet unlocked, so a gap at a lower tier is
    /// offered before higher ones; returns null once all three are owned.
    /// </summary>
    public Blueprint GetNextBlueprint()
    {
        if (!blueprintLvl1.IsUnlocked())
        {
            return blueprintLvl1;
        }

        if (!blueprintLvl2.IsUnlocked())
        {
            return blueprintLvl2;
        }

        if (!blueprintLvl3.IsUnlocked())
        {
            return blueprintLvl3;
        }

        return null;
    }
}
