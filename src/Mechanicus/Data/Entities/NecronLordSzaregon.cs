/*
 * Connects the Szaregon lord entity kind to its node and data asset through the generic bases. The
 * component only sends setup and refresh to its node. The asset has three pairs of dialogue lists,
 * for taunt, death and win lines, each pair being a popup-picked list and a plain event list. It
 * also reports the entity type and says the kind is not a troop.
 */
using UnityEngine;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using InspectorAttributes;
using Mechanicus.Dungeon.Entities;
using ZenveVik.Utils.I2Localization;

namespace Mechanicus.Data.Entities
{
    public class NecronLordSzaregon : EntityControllable<NecronLordSzaregonDataBase, NodeNecronLordSzaregon>, IEntityNecron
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

    [CreateAssetMenu(menuName = "Entities/NecronLordSzaregon/Base")]
    public class NecronLordSzaregonDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public Character tauntCharacter;
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "SZ1_BattleDia", null)]
        public List<string> tauntSentences;
        [NodeStyleGroup("Behaviours")]
        public List<string> tauntSentencesEvent;
        /// <summary>
        /// The death and win lists use the same term prefix as each other, which is different from
        /// the taunt prefix.
        /// </summary>
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "SZ1_", null)]
        public List<string> deathSentences;
        /// <summary>
        /// Each Event list has no popup attribute and is stored apart from its sentence list.
        /// Nothing here makes their lengths match.
        /// </summary>
        [NodeStyleGroup("Behaviours")]
        public List<string> deathSentencesEvent;
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "SZ1_", null)]
        public List<string> winSentences;
        /// <summary>
        /// Closes the third sentence and event pair. All six lists are grouped under Behaviours.
        /// </summary>
        [NodeStyleGroup("Behaviours")]
        public List<string> winSentencesEvent;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LORD_SZAREGON;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLordSzaregonDataMb : EntityDataMb<NodeNecronLordSzaregon, NecronLordSzaregon>
    {
    }
}
