/*
 * Connects the spear lychguard entity kind to its node type and data asset through the generic
 * bases. The component forwards setup and refresh and reads its name from the asset. The asset
 * says the kind is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronLychguardSpear : EntityControllable<NecronLychguardSpearDataBase, NodeNecronLychguardSpear>, IEntityNecron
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
        /// Instances that share one asset all return the same unitName.
        /// </summary>
        public override string GetName()
        {
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronLychguardSpear/Base")]
    public class NecronLychguardSpearDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LYCHGUARD_SPEAR;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLychguardSpearDataMb : EntityDataMb<NodeNecronLychguardSpear, NecronLychguardSpear>
    {
    }

}
