/*
 * Ties the basic Necron lord entity kind to its node and data asset. Setup and refresh go to the
 * node, the name comes from the asset, and the asset reports the kind as not a troop.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronLord : EntityControllable<NecronLordDataBase, NodeNecronLord>, IEntityNecron
    {
        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        /// <summary>
        /// Rebuilds nothing locally and only asks the node to run RefreshSearch.
        /// </summary>
        public override void RefreshData()
        {
            Node.RefreshSearch();
        }
        
        public override string GetName()
        {
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronLord/Base")]
    public class NecronLordDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LORD;
        }
        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLordDataMb : EntityDataMb<NodeNecronLord, NecronLord>
    {
    }
}
