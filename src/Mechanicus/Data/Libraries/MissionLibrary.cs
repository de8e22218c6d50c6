/*
 * Asset container with no behaviour that holds mission and test mission configs, dungeon event and
 * modifier configs, and reward icon sprites for data, blackstone and XP.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Data.Libraries
{
    [ScriptExecution(-9999)]
    public class MissionLibrary : AssetLibrary
    {
        public MissionConfig missions;
        public MissionConfig missionsTEST;
        public DungeonEventConfig events;
        public DungeonModifierConfig modifiers;
        
        public Sprite rewardIconData;
        public Sprite rewardIconBlackstone;
        public Sprite rewardIconXP;
    }
}
