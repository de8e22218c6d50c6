/*
 * Behaviour holding two sprites for an equipment, a small one and a big one. The editor attributes
 * restrict picking to the matching sprite folder and preview the chosen sprite inline.
 */
using UnityEngine;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourIcon : EquipmentBehaviour<EquipmentBehaviourIconData>
    {
        [AssetList(Path = "/Content/UI/Sprites/Equipments/IconsSmall")]
        [InlineEditor(
            InlineEditorModes.GUIAndPreview,
            InlineEditorObjectFieldModes.Boxed,
            Expanded = true)]
        public Sprite icon;
        
        [AssetList(Path = "/Content/UI/Sprites/Equipments/IconsBig")]
        [InlineEditor(
            InlineEditorModes.GUIAndPreview,
            InlineEditorObjectFieldModes.Boxed,
            Expanded = true)]
        public Sprite iconBig;
    }
}
