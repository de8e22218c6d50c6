/*
 * Configures one dungeon event as an editor asset: its kind, glyph settings, illustration, limits
 * on which room and which position along the dungeon it may occupy, the node that runs it, and its
 * dialogs. Dialogs can be found by ID, where START goes straight to startDialog and other IDs scan
 * the dialogs list, or by Guid, where GetDialogs walks startDialog first and then the non-null
 * list entries. GetRandomRoomPositions turns the position limit into the room position indices the
 * event may use.
 */
using System;
using System.Collections.Generic;
using InspectorAttributes;
using JetBrains.Annotations;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using ZenveVik.Utils.I2Localization;
using UnityEngine;
using Room = Mechanicus.Dungeon.Data.Level.Room;

namespace Mechanicus.Data.DungeonEvents
{
    [CreateAssetMenu(menuName = "Config/DungeonEvent")]
    public class DungeonEvent : SerializedScriptableObject
    {
        /// <summary>
        /// Kind of event; choosing GLYPH reveals percentAvailable and nbGlyphs in the inspector.
        /// </summary>
        public enum TYPE
        {
            NONE,
            DOOR,
            EMPTY,
            FIGHT,
            GENERIC,
            GLYPH
        }

        [NodeStyleGroup("Description")]
        public TYPE type;

        [NodeStyleGroup("Glyphs")]
        [ShowIf("type",TYPE.GLYPH,true)]
        [Range(0f,100f)]
        public float percentAvailable;

        [NodeStyleGroup("Glyphs")]
        [ShowIf("type",TYPE.GLYPH,true)]
        [Range(0,5)]
        public int nbGlyphs;
    

        
        [AssetList(Path = "/Content/Illustrations")]
        [InlineEditor(InlineEditorModes.LargePreview, InlineEditorObjectFieldModes.Boxed)]
        [NodeStyleGroup("Description")]
        public Sprite illustration;
        
        [NodeStyleGroup(2, "Room")]
        public bool constrainRoom;

        [NodeStyleGroup("Room")] [ShowIf("constrainRoom", true)] [AssetsOnly]
        public RoomData roomData;

        [NodeStyleGroup("Room")] [ShowIf("constrainRoom", true)]
        public bool constrainTemplate;

        [NodeStyleGroup("Room")] [ShowIf("ConstrainTemplate", true,true)]
        public RoomTemplateData.TEMPLATE roomDataTemplate;
        
        [NodeStyleGroup("Room")]
        public bool constrainRoomType;
        
        [NodeStyleGroup("Room")][ShowIf("constrainRoomType",true)]
        public Room.TYPE roomType;

        /// <summary>
        /// Inspector condition for roomDataTemplate: true only when constrainRoom and
        /// constrainTemplate are both set, so constrainTemplate alone does not reveal it.
        /// </summary>
        private bool ConstrainTemplate()
        {
            if (constrainRoom && constrainTemplate)
            {
                return true;
            }

            return false;
        }

        [NodeStyleGroup(1, "Position")]
        public bool constrainPosition;
        /// <summary>
        /// Fractions of the farthest position, each between 0 and 1: x is the lower bound and y the
        /// upper bound.
        /// </summary>
        [NodeStyleGroup("Position")]
        [MinMaxSlider(0, 1, false),ShowIf("constrainPosition",true)]
        public Vector2 rangePosition;

        [NodeStyleGroup(1, "Description")]
        public INodeDungeonEvent node;

        [NodeStyleGroup(2, "Event")]
        public bool autoExecute;

        [NodeStyleGroup("Event")]
        public bool noDialog;

        [NodeStyleGroup("Event")][HideIf("noDialog", true)]
        public DungeonEventDialog startDialog;
        
        [NodeStyleGroup("Event")][ShowIf("noDialog", true)]
        public List<DungeonEventDialogAction> noDialogActions = new List<DungeonEventDialogAction>();
        
        [NodeStyleGroup("Event")]
        public List<DungeonEventDialog> dialogs = new List<DungeonEventDialog>();

        [NodeStyleGroup("Description")]
        [I2LocTermsPopup("Events", "_Name", null)]
        public string infoboxName;
   


        private void OnEnable()
        {
        }

        /// <summary>
        /// START returns startDialog without looking at the list; any other ID returns the first
        /// list entry whose id matches, in list order, or null when none does.
        /// </summary>
        public DungeonEventDialog GetDialog(DungeonEventDialog.ID id)
        {
            if (id == DungeonEventDialog.ID.START)
                return startDialog;

            foreach (var dungeonEventDialog in dialogs)
            {
                if (dungeonEventDialog.id == id) return dungeonEventDialog;
            }

            return null;
        }

        /// <summary>
        /// Yields startDialog first when assigned, then the list entries in order, skipping null
        /// slots.
        /// </summary>
        IEnumerable<DungeonEventDialog> GetDialogs()
        {
            if (startDialog != null)
                yield return startDialog;

            foreach (var dungeonEventDialog in dialogs)
            {
                if (dungeonEventDialog == null)
                    continue;

                yield return dungeonEventDialog;
            }
        }

        /// <summary>
        /// Yields positions in ascending order, not shuffled. Without the position limit it yields
        /// 1 up to farthestRoomPositionFromStart minus 1, so a value of 1 or less yields nothing.
        /// </summary>
        public IEnumerable<int> GetRandomRoomPositions(int farthestRoomPositionFromStart)
        {
            if (!constrainPosition)
            {
                for (int i = 1; i < farthestRoomPositionFromStart; i++)
                    yield return i;

                yield break;
            }

            // Floor and ceil widen the band to whole positions: farthest 10 with range (0.2, 0.55)
            // gives start 2 and end ceil(5.5) = 6.
            int start = Mathf.FloorToInt(farthestRoomPositionFromStart * rangePosition.x);
            int end = Mathf.CeilToInt(farthestRoomPositionFromStart * rangePosition.y);

            // With the value as its own maximum, Clamp only raises values below 1 to 1: range (0,
            // 1) gives start 1.
            start = Mathf.Clamp(start, 1, start);
            end = Mathf.Clamp(end, 1, end);

            // The end is inclusive, so here the farthest position itself can be yielded.
            for (int i = start; i <= end; i++)
                yield return i;
        }

        [CanBeNull]
        public DungeonEventDialog GetDialog(Guid guid)
        {
            // An empty Guid returns null at once, so a dialog whose guid is unset is never
            // matched.
            if (guid == Guid.Empty)
                return null;

            foreach (var dungeonEventDialog in GetDialogs())
            {
                if (dungeonEventDialog.GetGuid() == guid)
                    return dungeonEventDialog;
            }

            return null;
        }
    }
}
