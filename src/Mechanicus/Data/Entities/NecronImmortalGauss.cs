/*
 * Connects the gauss immortal entity kind to its node and data asset through the shared generic
 * bases. The component sends setup and refresh to the node, and the asset supplies the name and
 * entity type and says the kind is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronImmortalGauss : EntityControllable<NecronImmortalGaussDataBase, NodeNecronImmortalGauss>, IEntityNecron
    {
        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            Node.RefreshSearch();
        }

        /// <summary>
        /// Reads unitName from the asset rather than from any field on this instance.
        /// </summary>
        public override string GetName()
        {
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronImmortalGauss/Base")]
    public class NecronImmortalGaussDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_IMMORTAL_GAUSS;
        }
        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronImmortalGaussDataMb : EntityDataMb<NodeNecronImmortalGauss, NecronImmortalGauss>
    {
    }
}
