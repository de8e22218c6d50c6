/*
 * Sets up the C'tan entity kind across three classes: a component built on EntityControllable, a
 * data asset created from the editor menu, and a data holder built on EntityDataMb. The component
 * stores per-instance fireball and fire-wave settings and sends setup and refresh to its node. The
 * asset adds taunt dialogue and reports the entity type, and says the kind is not a troop.
 */
using UnityEngine;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using InspectorAttributes;
using Mechanicus.Dungeon.Entities;
using ZenveVik.Utils.I2Localization;

namespace Mechanicus.Data.Entities
{
    public class NecronCtan : EntityControllable<NecronCtanDataBase, NodeNecronCtan>, IEntityNecron
    {
        /// <summary>
        /// These fields are only stored here, and no method in this class reads them. Any limit
        /// between a ToSpawn count and its Max, or between the minimum and maximum damage, depends
        /// on the code that reads them.
        /// </summary>
        public bool isActivated;
        public NecronCtanFireballStatic fireballStaticEntity;
        public int nbFireballStaticToSpawn;
        public int nbFireballStaticMax;
        public NecronCtanFireballMoveable fireballMoveableEntity;
        public int nbFireballMoveableToSpawn;
        public int nbFireballMoveableMax;
        public int minDamageFireWave;
        public int maxDamageFireWave;

        protected override void SetupData()
        {
            // Passes this component to Setup on the node's data, so the node side works with the
            // instance whose fields are set above.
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

    [CreateAssetMenu(menuName = "Entities/NecronCtan/Base")]
    public class NecronCtanDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public Character tauntCharacter;
        /// <summary>
        /// Only tauntSentences carries the terms-popup attribute, and tauntSentencesEvent is edited
        /// as a separate list. Nothing here keeps the two lists the same length.
        /// </summary>
        [NodeStyleGroup("Behaviours"), I2LocTermsPopup("Missions_Dialog/", "T7_BattleDia", null)]
        public List<string> tauntSentences;
        [NodeStyleGroup("Behaviours")]
        public List<string> tauntSentencesEvent;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_CTAN;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronCtanDataMb : EntityDataMb<NodeNecronCtan, NecronCtan>
    {
    }
}
