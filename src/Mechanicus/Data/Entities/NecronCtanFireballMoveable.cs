/*
 * Connects the moveable-fireball entity kind to its node and data asset through the generic
 * EntityControllable and EntityDataMb bases. The component sends setup and refresh to its node,
 * and the asset reports its entity type and says it is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronCtanFireballMoveable : EntityControllable<NecronCtanFireballMoveableDataBase, NodeNecronCtanFireballMoveable>, IEntityNecron
    {
        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            // Refreshing is handed entirely to the node's RefreshSearch, because the component
            // keeps no state of its own to update.
            Node.RefreshSearch();
        }

        public override string GetName()
        {
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronCtanFireballMoveable/Base")]
    public class NecronCtanFireballMoveableDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_CTAN_FIREBALL_MOVEABLE;
        }
        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronCtanFireballMoveableDataMb : EntityDataMb<NodeNecronCtanFireballMoveable, NecronCtanFireballMoveable>
    {
    }
}
