/*
 * Connects the Agrolekh lord entity kind to its node and data asset through the generic bases. The
 * component only passes setup and refresh to the node. The asset adds a taunt character with two
 * sentence lists and reports the entity type, and says the kind is not a troop.
 */
using UnityEngine;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using InspectorAttributes;
using Mechanicus.Dungeon.Entities;
using ZenveVik.Utils.I2Localization;

namespace Mechanicus.Data.Entities
{
    public class NecronLordAgrolekh : EntityControllable<NecronLordAgrolekhDataBase, NodeNecronLordAgrolekh>, IEntityNecron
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

    [CreateAssetMenu(menuName = "Entities/NecronLordAgrolekh/Base")]
    public class NecronLordAgrolekhDataBase : EntityControllableDataBase
    {
        /// <summary>
        /// The taunt fields are grouped under Behaviours. The same trio appears on the other named
        /// lord assets, and only the term-popup arguments change.
        /// </summary>
        [NodeStyleGroup("Behaviours")]
        public Character tauntCharacter;
        /// <summary>
        /// The popup attribute is given a category and a term prefix to pick entries from. The
        /// paired event list has no such attribute, so it takes free text.
        /// </summary>
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "C2_BattleDia", null)]
        public List<string> tauntSentences;
        [NodeStyleGroup("Behaviours")]
        public List<string> tauntSentencesEvent;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LORD_AGROLEKH;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLordAgrolekhDataMb : EntityDataMb<NodeNecronLordAgrolekh, NecronLordAgrolekh>
    {
    }
}
