/*
 * Connects the Ekropis lord entity kind to its node and data asset. The component also keeps a
 * list of sarcophagus nodes and a count. The asset provides taunt dialogue and reports the entity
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
    public class NecronLordEkropis : EntityControllable<NecronLordEkropisDataBase, NodeNecronLordEkropis>, IEntityNecron
    {
        /// <summary>
        /// Both fields are public and are only stored here. No method in this class reads them, and
        /// nothing here ties the count to the size of the list.
        /// </summary>
        public List<NodeSarcophagus> sarcophagusToOpen;
        public int nbSarcophagusToOpen;

        protected override void SetupData()
        {
            // Setup receives this component, so the node's data can reach the sarcophagus fields
            // above.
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

    [CreateAssetMenu(menuName = "Entities/NecronLordEkropis/Base")]
    public class NecronLordEkropisDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public Character tauntCharacter;
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "C1_BattleDia", null)]
        public List<string> tauntSentences;
        /// <summary>
        /// This list has no term-popup attribute, unlike tauntSentences, and its length is not tied
        /// to that list here.
        /// </summary>
        [NodeStyleGroup("Behaviours")]
        public List<string> tauntSentencesEvent;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LORD_EKROPIS;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLordEkropisDataMb : EntityDataMb<NodeNecronLordEkropis, NecronLordEkropis>
    {
    }
}
