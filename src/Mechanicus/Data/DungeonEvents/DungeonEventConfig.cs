/*
 * Holds the inspector-filled pools of dungeon events and glyphs and hands out random picks from
 * them. Start, fight and lord-fight picks come from a whole pool. Glyph events and glyph options
 * are first filtered against a threshold that the caller passes in. The opened-door event is one
 * fixed reference, returned as is.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;


namespace Mechanicus.Data.DungeonEvents
{
    public class DungeonEventConfig : SerializedScriptableObject
    {
        [SerializeField]
        private DungeonEvent openedDoorEvent;

        /// <summary>
        /// With AssetList auto-population, the Odin inspector can fill each pool with the assets
        /// found under its folder path.
        /// </summary>
        [SerializeField]
        [AssetList(Path = "/Data/Events/Start", AutoPopulate = true)]
        private List<DungeonEvent> startEvents = new List<DungeonEvent>();
        [SerializeField]
        [AssetList(Path = "/Data/Events/Generic/Fight", AutoPopulate = true)]
        private List<DungeonEvent> fightEvents = new List<DungeonEvent>();
        [SerializeField]
        [AssetList(Path = "/Data/Events/Generic/Lord", AutoPopulate = true)]
        private List<DungeonEvent> lordFightEvents = new List<DungeonEvent>();
        [SerializeField]
        [AssetList(Path = "/Data/Events/Generic/Glyphs/Events", AutoPopulate = true)]
        private List<DungeonEvent> glyphEvents = new List<DungeonEvent>();
        [SerializeField]
        [AssetList(Path = "/Data/Events/Generic/Glyphs/Options", AutoPopulate = true)]
        private List<Glyph> glyphs = new List<Glyph>();


        public DungeonEvent GetRandomStartEvent()
        {
            return startEvents.GetRandom();
        }

        public DungeonEvent GetRandomFightEvent()
        {
            return fightEvents.GetRandom();
        }

        public DungeonEvent GetRandomLordFightEvent()
        {
            return lordFightEvents.GetRandom();
        }

        /// <summary>
        /// Only events whose percentAvailable is at or below percentMin go into a new list, and one
        /// is picked from it. For example, with percentMin 0.5 an event at 0.3 qualifies and one at
        /// 0.7 does not.
        /// </summary>
        public DungeonEvent GetRandomGlyphEvent(float percentMin)
        {
            List<DungeonEvent> availableList = new List<DungeonEvent>();
            foreach (DungeonEvent dungeonEvent in glyphEvents)
            {
                if (dungeonEvent.percentAvailable <= percentMin)
                {
                    availableList.Add(dungeonEvent);
                }
            }
            return availableList.GetRandom();
        }

        /// <summary>
        /// Filters glyphs with the same threshold rule as GetRandomGlyphEvent, then draws up to max
        /// of them without putting any back.
        /// </summary>
        public List<Glyph> GetRandomGlyphs(int max, float percentMin)
        {
            List<Glyph> availableList = new List<Glyph>();
            foreach (var glyph in glyphs)
            {
                if (glyph.percentAvailable <= percentMin)
                {
                    availableList.Add(glyph);
                }
            }

            List<Glyph> resultList = new List<Glyph>();
            // Runs exactly max draws. If the filtered pool holds fewer glyphs than that, later
            // draws find nothing to add, so the result can be shorter than max.
            for (int i = 0; i < max; ++i)
            {
                var randomGlyph = availableList.GetRandom();
                // A null draw adds nothing, so the loop just moves on to the next draw.
                if (randomGlyph != null)
                {
                    resultList.Add(randomGlyph);
                    // Removing the pick from the working copy keeps it from being drawn again in
                    // this call, unless the glyph appears in the pool more than once. The
                    // configured glyphs list itself is untouched.
                    availableList.Remove(randomGlyph);
                }
            }
            return resultList;
        }

        public DungeonEvent GetOpenedDoorEvent()
        {
            return openedDoorEvent;
        }
    }
}
