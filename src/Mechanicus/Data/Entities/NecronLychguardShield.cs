/*
 * Connects the shield lychguard entity kind to NodeNecronLychguardShield and its data asset. Setup
 * and refresh are sent to the node, the name comes from the asset, and the asset reports the
 * entity type and says the kind is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronLychguardShield : EntityControllable<NecronLychguardShieldDataBase, NodeNecronLychguardShield>, IEntityNecron
    {
        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            // The node does the refresh work, and the component keeps nothing to recompute.
            Node.RefreshSearch();
        }

        public override string GetName()
        {
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronLychguardShield/Base")]
    public class NecronLychguardShieldDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_LYCHGUARD_SHIELD;
        }
        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronLychguardShieldDataMb : EntityDataMb<NodeNecronLychguardShield, NecronLychguardShield>
    {
    }
}
