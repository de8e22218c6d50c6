/*
 * Rebuilds a short stat list for an entity each time Populate is called. Old rows are destroyed
 * and the panel's vertical scale animates from 0 to 1 over 0.25 seconds. Three rows are then
 * spawned from the prefab: damage, critical chance as a percentage, and maximum movement range.
 */
using DG.Tweening;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeployEntityPreviewStats : MonoBehaviour, IUIArkMechEntityData
    {
        public RectTransform container;
        public UIArkMechDeployAttribute prefabAttribute;

        public void Populate(EntityData data)
        {
            for (int i = container.childCount - 1; i >= 0; i--) Destroy(container.GetChild(i).gameObject);
            transform.localScale = new Vector3(1, 0.0f, 1);
            transform.DOScale(1.0f, 0.25f);
            AttributeModifierContainer attributes = data.GetAttributes();
            // With no attribute container the old rows are still cleared, so the panel ends up
            // empty.
            if (attributes == null) return;

            UIArkMechDeployAttribute attr;
            attr = GameObject.Instantiate(prefabAttribute);
            attr.SetAttribute(I2.Loc.ScriptLocalization.UI.CharacDamageShort, attributes.GetValue<AttributeDamage>().ToString());
            // Passing false keeps the row's local layout values instead of preserving its world
            // position under the new parent.
            attr.rectTransform.SetParent(container, false);

            attr = GameObject.Instantiate(prefabAttribute);
            attr.SetAttribute(I2.Loc.ScriptLocalization.UI.CharacCriticalShort, attributes.GetValue<AttributeCritical>().ToString(), UIArkMechDeployAttribute.TYPE.PERCENT);
            attr.rectTransform.SetParent(container, false);

            attr = GameObject.Instantiate(prefabAttribute);
            attr.SetAttribute(I2.Loc.ScriptLocalization.UI.CharacMovementShort, attributes.GetValue<AttributeMovementRangeMax>().ToString());
            attr.rectTransform.SetParent(container, false);
        }
    }
}
