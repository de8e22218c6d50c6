/*
 * Connects the Ubjao lord entity kind to its node and data asset. The component adds an activation
 * flag. The asset adds taunt dialogue and three flayed-one tuning numbers, reports the entity
 * type, and says the kind is not a troop.
 */
using UnityEngine;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using InspectorAttributes;
using Mechanicus.Dungeon.Entities;
using ZenveVik.Utils.I2Localization;

namespace Mechanicus.Data.Entities
{
    public class NecronLordUbjao : EntityControllable<NecronLordUbjaoDataBase, NodeNecronLordUbjao>, IEntityNecron
    {
        /// <summary>
        /// A public flag that this class never sets or reads. Other code decides when it changes.
        /// </summary>
        public bool isActivated;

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

    [CreateAssetMenu(menuName = "Entities/NecronLordUbjao/Base")]
    public class NecronLordUbjaoDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public Character tauntCharacter;
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "C3_BattleDia", null)]
        public List<string> tauntSentences;
        [NodeStyleGroup("Behaviours")]
        public List<string> tauntSentencesEvent;
        /// <summary>
        /// The defaults set maxFlayedOnes at three times flayedOnesPerTurn, 6 against 2. These are
        /// starting values for a new asset only, and the serialized values replace them.
        /// </summary>
        [NodeStyleGroup("Behaviours")]
        public int flayedOnesPerTurn = 2;
        [NodeStyleGroup("Behaviours")]
        public int maxFlayedOnes = 6;
        /// <summary>
        /// Defaults to 6. Like the two fields above, it is a plain int with no range limit.
        /// </summary>
        [NodeStyleGroup("Behaviours")]
        public int hpRestoredPerFlayedOne = 6;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LORD_UBJAO;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLordUbjaoDataMb : EntityDataMb<NodeNecronLordUbjao, NecronLordUbjao>
    {
    }
}
