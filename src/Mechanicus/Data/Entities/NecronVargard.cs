/*
 * Connects the vargard entity kind to its node and data asset through the shared generic bases.
 * Setup and refresh go straight to the node, and the asset reports the entity type and says the
 * kind is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronVargard : EntityControllable<NecronVargardDataBase, NodeNecronVargard>, IEntityNecron
    {
        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            // No local state is updated, and the whole refresh is RefreshSearch on the node.
            Node.RefreshSearch();
        }

        public override string GetName()
        {
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronVargard/Base")]
    public class NecronVargardDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_VARGARD;
        }
        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronVargardDataMb : EntityDataMb<NodeNecronVargard, NecronVargard>
    {
    }
}
