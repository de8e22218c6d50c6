/*
 * Connects the heavy destroyer entity kind to its node and data asset through EntityControllable
 * and EntityDataMb. Setup and refresh are sent to the node, and the asset identifies the kind as a
 * troop, the same as the plain destroyer.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronDestroyerHeavy : EntityControllable<NecronDestroyerHeavyDataBase, NodeNecronDestroyerHeavy>, IEntityNecron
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

    [CreateAssetMenu(menuName = "Entities/NecronDestroyerHeavy/Base")]
    public class NecronDestroyerHeavyDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_DESTROYER_HEAVY;
        }

        /// <summary>
        /// Returns true, in line with NecronDestroyerDataBase. All the other Necron assets in this
        /// set return false.
        /// </summary>
        public override bool IsTroop()
        {
            return true;
        }
    }

    public class NecronDestroyerHeavyDataMb : EntityDataMb<NodeNecronDestroyerHeavy, NecronDestroyerHeavy>
    {
    }
}
