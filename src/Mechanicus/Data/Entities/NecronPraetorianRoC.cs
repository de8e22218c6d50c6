/*
 * Connects the other praetorian entity kind to its node type and data asset. The component sends
 * setup and refresh to the node, and the asset supplies the name and entity type and says the kind
 * is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronPraetorianRoC : EntityControllable<NecronPraetorianRoCDataBase, NodeNecronPraetorianRoC>, IEntityNecron
    {
        protected override void SetupData()
        {
            // Hands this component to the node's data, so the node can reach the instance.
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

    [CreateAssetMenu(menuName = "Entities/NecronPraetorianRoC/Base")]
    public class NecronPraetorianRoCDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_PRAETORIAN_ROC;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronPraetorianRoCDataMb : EntityDataMb<NodeNecronPraetorianRoC, NecronPraetorianRoC>
    {
    }
}
