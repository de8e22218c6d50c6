/*
 * Connects the Neftusk lord entity kind to its node and data asset. Setup and refresh go to the
 * node. The asset carries taunt dialogue plus two turn counters, reports the entity type, and says
 * the kind is not a troop.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Sirenix.OdinInspector;
using InspectorAttributes;
using System.Collections.Generic;
using ZenveVik.Utils.I2Localization;

namespace Mechanicus.Data.Entities
{
    public class NecronLordNeftusk : EntityControllable<NecronLordNeftuskDataBase, NodeNecronLordNeftusk>, IEntityNecron
    {
        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            Node.RefreshSearch();
        }
        
        public override string GetName()
        {
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronLordNeftusk/Base")]
    public class NecronLordNeftuskDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public Character tauntCharacter;
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "C4_BattleDia", null)]
        public List<string> tauntSentences;
        [NodeStyleGroup("Behaviours")]
        public List<string> tauntSentencesEvent;
        /// <summary>
        /// The initializers of 2 give the starting values for a new asset. After that, the
        /// serialized values on the asset take precedence. Nothing here stops zero or negative
        /// counts.
        /// </summary>
        [NodeStyleGroup("Behaviours")]
        public int turnsInBattlefield = 2;
        /// <summary>
        /// Shares its default with turnsInBattlefield, so a fresh asset has 2 turns in each field,
        /// 4 in all.
        /// </summary>
        [NodeStyleGroup("Behaviours")]
        public int turnsInSafety = 2;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LORD_NEFTUSK;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLordNeftuskDataMb : EntityDataMb<NodeNecronLordNeftusk, NecronLordNeftusk>
    {
    }
}
