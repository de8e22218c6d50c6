/*
 * Connects the Mhelob lord entity kind to its node and data asset through the generic bases. The
 * component adds an activation flag. The asset adds taunt dialogue fields, reports the entity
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
    public class NecronLordMhelob : EntityControllable<NecronLordMhelobDataBase, NodeNecronLordMhelob>, IEntityNecron
    {
        /// <summary>
        /// A public flag that this class neither sets nor reads. It starts false on a new component
        /// unless it is serialized with another value.
        /// </summary>
        public bool isActivated;

        protected override void SetupData()
        {
            // Passing this component to the node's data makes isActivated available on the node
            // side.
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

    [CreateAssetMenu(menuName = "Entities/NecronLordMhelob/Base")]
    public class NecronLordMhelobDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public Character tauntCharacter;
        /// <summary>
        /// The terms popup takes a category and a prefix. tauntSentencesEvent below is a separate
        /// list with no popup attribute.
        /// </summary>
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "C5_BattleDia", null)]
        public List<string> tauntSentences;
        [NodeStyleGroup("Behaviours")]
        public List<string> tauntSentencesEvent;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LORD_MHELOB;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLordMhelobDataMb : EntityDataMb<NodeNecronLordMhelob, NecronLordMhelob>
    {
    }
}
