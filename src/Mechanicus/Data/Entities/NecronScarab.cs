/*
 * Connects the scarab entity kind to NodeScarabs. The component also implements IEntityScarab and
 * stores a count between 1 and 4 set in the inspector. The asset adds a health value and reports
 * the entity type, and says the kind is not a troop. The data holder exposes its node through
 * GetScarab.
 */
using UnityEngine;
using InspectorAttributes;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronScarab : EntityControllable<NecronScarabDataBase, NodeScarabs>, IEntityNecron, IEntityScarab
    {
        /// <summary>
        /// Unity's Range attribute limits the inspector slider to 1–4 only. Code that assigns
        /// number directly is not clamped.
        /// </summary>
        [Range(1, 4)]
        public int number;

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

    [CreateAssetMenu(menuName = "Entities/Scarabs/Base")]
    public class NecronScarabDataBase : EntityControllableDataBase
    {
        /// <summary>
        /// Defaults to 0 on a new asset and is grouped under Characteristics.
        /// </summary>
        [NodeStyleGroup("Characteristics")]
        public int scarabHealth = 0;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_SCARAB;
        }
        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronScarabDataMb : EntityDataMb<NodeScarabs, NecronScarab>
    {
        /// <summary>
        /// Returns the node field inherited from EntityDataMb, with the type given as NodeScarabs.
        /// </summary>
        public NodeScarabs GetScarab()
        {
            return node;
        }
    }
}
