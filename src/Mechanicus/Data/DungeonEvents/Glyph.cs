/*
 * Holds a glyph's settings as an editor asset: its illustration sprite, the dialog actions it
 * carries, an availability percentage and a reward flag, with no logic of its own. Unlike
 * DungeonEvent.percentAvailable, no Range attribute bounds percentAvailable in the inspector.
 */
using System.Collections.Generic;
using InspectorAttributes;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.DungeonEvents
{
    [CreateAssetMenu(menuName = "Config/Glyph")]
    public class Glyph : SerializedScriptableObject
    {
        [NodeStyleGroup("Description")]
        [AssetList(Path = "/Content/UI/Sprites/Dungeon/EventGlyphs")]
        [InlineEditor(InlineEditorModes.LargePreview, InlineEditorObjectFieldModes.Boxed)]
        public  Sprite illustration;
        
        [NodeStyleGroup("Description")]
        public List<DungeonEventDialogAction> actions;
        
        [NodeStyleGroup("Description")]
        public float percentAvailable;

        [NodeStyleGroup("Description")] public bool isReward;
    }
}
