/*
 * Describes one dialog screen of a dungeon event and builds its runtime view. GetDialogInfo turns
 * the screen's choices into action entries, and marks an entry active only when every one of its
 * actions can run on the given node. For the START dialog of a glyph event, it instead makes one
 * choice per glyph of the node. DungeonEventDialogInfo picks the illustration, falling back to the
 * mission's sector art. It returns the first description as narration only when no character
 * speaks it.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Data.DungeonEvents
{
    public class DungeonEventDialog : UniqueObject
    {
        public ID id;

        [Required]
        public List<DungeonEventDialogDescription> descriptions;

        public List<DungeonEventDialogChoice> choices = new List<DungeonEventDialogChoice>();

        public DungeonEventDialogInfo GetDialogInfo(INodeDungeonEvent nodeDungeonEvent)
        {
            DungeonEventDialogInfo dungeonEventDialogInfo = new DungeonEventDialogInfo(nodeDungeonEvent, this);
            List<DungeonEventDialogChoice> necessaryChoices = new List<DungeonEventDialogChoice>();
            // The glyph branch builds its choices on the fly from the node's glyphs. The glyph's
            // actions list is shared by reference, not copied.
            if (id == ID.START && nodeDungeonEvent.GetDungeonEvent().type == DungeonEvent.TYPE.GLYPH)
            {
                foreach (var glyph in nodeDungeonEvent.GetGlyphs())
                {
                    DungeonEventDialogChoice choice = new DungeonEventDialogChoice();
                    choice.isGlyph = true;
                    choice.glyph = glyph;
                    choice.actions = glyph.actions;
                    necessaryChoices.Add(choice);
                }
            }
            else
            {
                // The authored choices list is only read below, so using it directly leaves it
                // unchanged.
                necessaryChoices = choices;
            }
            foreach (DungeonEventDialogChoice choice in necessaryChoices)
            {
                if (!choice.IsVisible()) continue;
                bool isActive = true;
                // A choice with no actions stays active. Otherwise the first action whose
                // can-execute task fails marks the whole choice inactive and ends the check.
                foreach (DungeonEventDialogAction action in choice.actions)
                {
                    ITaskDialogActionCanExecute taskCanExecute = action.GetTaskCanExecute();
                    // The node must be handed to the task before CanExecute, because the task
                    // judges the action against that node.
                    taskCanExecute.SetINodeDungeonEvent(nodeDungeonEvent);
                    if (!taskCanExecute.CanExecute())
                    { 
                        isActive = false;
                        break;
                    }
                }
                // Choices that fail the check still get an entry, flagged inactive rather than
                // left out. IsAvailable and IsVisible return true as written.
                dungeonEventDialogInfo.AddAction(new DungeonEventDialogActionInfo(choice, isActive && choice.IsAvailable()));
            }
            return dungeonEventDialogInfo;
        }

        /// <summary>
        /// Reports whether any description line has a speaking character. An empty descriptions
        /// list yields false.
        /// </summary>
        public bool HasCharacter()
        {
            foreach(DungeonEventDialogDescription desc in descriptions)
            {
                if(desc.character != null)
                {
                    return true;
                }
            }
            return false;
        }

        public enum ID
        {
            START,
            A,
            B,
            C,
            D,
            E,
            F,
            G,
            H
        }
    }
    /// <summary>
    /// Copies the choice's name and description when it is built, so later edits to the choice do
    /// not show up in an existing entry.
    /// </summary>
    public class DungeonEventDialogActionInfo
    {
        public readonly DungeonEventDialogChoice eventDialogChoice;
        public readonly string name;
        public readonly string desc;
        public readonly bool isActive;
        public DungeonEventDialogActionInfo(DungeonEventDialogChoice eventDialogChoice, bool isActive)
        {
            this.eventDialogChoice = eventDialogChoice;
            this.isActive = isActive;
            name = eventDialogChoice.choiceName;
            desc = eventDialogChoice.choiceDesc;
        }
    }

    [HideReferenceObjectPicker]
    public class DungeonEventDialogChoice
    {
        [I2LocTermsPopup]
        [Sirenix.OdinInspector.Required]
        [HideIf("isGlyph", true)]
        public string choiceName;
        [I2LocTermsPopup]
        [HideIf("isGlyph", true)]
        public string choiceDesc;

        public bool isGlyph;

        [ShowIf("isGlyph", true)]
        public Glyph glyph;

        [FmodOdinEventRef]
        public string fmodEventClick;

        public List<DungeonEventDialogAction> actions = new List<DungeonEventDialogAction>();

        public bool IsAvailable()
        {
            return true;
        }

        public bool IsVisible()
        {
            return true;
        }
        /// <summary>
        /// Returns a new list sorted by ascending priority level, so callers can reorder it without
        /// touching the authored actions. OrderBy is stable, so actions with equal priority keep
        /// their authored order.
        /// </summary>
        public List<DungeonEventDialogAction> GetActions()
        {
            List<DungeonEventDialogAction> actions = new List<DungeonEventDialogAction>();
            actions.AddRange(this.actions);
            actions = actions.OrderBy(action => action.GetPriorityLevel()).ToList();
            return actions; 
        }
    }
    [HideReferenceObjectPicker]
    public class DungeonEventDialogDescription
    {
        [AssetList(Path = "/Data/Story/Characters")]
        public Character character;

        [I2LocTermsPopup]
        [Sirenix.OdinInspector.Required]
        public string description;

        public bool onlyOneSentence;

        public bool oneSoundEventOnly;

        [ShowIf("oneSoundEventOnly", true)]
        [SerializeField]
        [DrawWithUnity]
        [FMODUnity.EventRef]
        public string customFmodEvent;

        /// <summary>
        /// Starts with an empty description and no character. By GetDescription's rule, such a line
        /// counts as narration.
        /// </summary>
        public DungeonEventDialogDescription()
        {
            description = string.Empty;
            this.character = null;
        }
    }
    public class DungeonEventDialogInfo
    {
        public readonly INodeDungeonEvent nodeEvent;
        public readonly DungeonEventDialog dungeonEventDialog;
        public readonly Sprite illustration;
        public readonly List<DungeonEventDialogActionInfo> actions;

        public DungeonEventDialogInfo(INodeDungeonEvent nodeEvent, DungeonEventDialog dungeonEventDialog)
        {
            this.nodeEvent = nodeEvent;
            this.dungeonEventDialog = dungeonEventDialog;
            // An event without its own illustration uses its sector's art, which needs
            // DungeonManager.mission to be set at construction.
            illustration = this.nodeEvent.GetDungeonEvent().illustration;
            if(illustration == null)
            {
                illustration = AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(DungeonManager.mission.tileset).sectorIllustration;
            }
            actions = new List<DungeonEventDialogActionInfo>();
        }

        public void AddAction(DungeonEventDialogActionInfo action)
        {
            actions.Add(action);
        }

        /// <summary>
        /// Only the first description is considered. If there are none, or the first has a
        /// character, the result is empty. For example, a dialog that opens with a character line
        /// returns an empty string even when later lines have none.
        /// </summary>
        public string GetDescription()
        {
            if(dungeonEventDialog.descriptions.Count == 0)
            {
                return string.Empty;
            }
            DungeonEventDialogDescription des = dungeonEventDialog.descriptions[0];
            if(des.character != null)
            {
                return string.Empty;
            }
            return dungeonEventDialog.descriptions[0].description;
        }
    }
}
