/*
 * Links the flayed-one entity kind to NodeNecronFlayedOne and to a data asset created from the
 * editor menu. The component forwards setup and refresh to the node and takes its name from the
 * asset. The asset is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronFlayedOne : EntityControllable<NecronFlayedOneDataBase, NodeNecronFlayedOne>, IEntityNecron
    {
        protected override void SetupData()
        {
            // Setup hands this component to the node's data object, which gives the node access to
            // the component.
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

    [CreateAssetMenu(menuName = "Entities/NecronFlayedOne/Base")]
    public class NecronFlayedOneDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_FLAYED_ONE;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }


    public class NecronFlayedOneDataMb : EntityDataMb<NodeNecronFlayedOne, NecronFlayedOne>
    {
    }
}
