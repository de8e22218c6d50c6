/*
 * Connects one praetorian entity kind to its node and data asset through EntityControllable and
 * EntityDataMb. Setup and refresh go to the node, and the asset reports the entity type and says
 * the kind is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronPraetorianPc : EntityControllable<NecronPraetorianPcDataBase, NodeNecronPraetorianPc>, IEntityNecron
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

    [CreateAssetMenu(menuName = "Entities/NecronPraetorianPc/Base")]
    public class NecronPraetorianPcDataBase : EntityControllableDataBase
    {
        /// <summary>
        /// This is the only override that tells this asset apart from the other praetorian asset.
        /// </summary>
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_PRAETORIAN_PC;
        }
        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronPraetorianPcDataMb : EntityDataMb<NodeNecronPraetorianPc, NecronPraetorianPc>
    {
    }
}
