/*
 * Connects the death-mark entity kind to NodeNecronDeathMark and to a data asset created from the
 * editor menu. Setup and refresh go straight to the node, and the display name comes from the
 * asset's unitName field.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronDeathMark : EntityControllable<NecronDeathMarkDataBase, NodeNecronDeathMark>, IEntityNecron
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

    [CreateAssetMenu(menuName = "Entities/NecronDeathMark/Base")]
    public class NecronDeathMarkDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_DEATHMARK;
        }
        /// <summary>
        /// Returns false. Among the Necron assets in this set, only the two Destroyer kinds return
        /// true.
        /// </summary>
        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronDeathMarkDataMb : EntityDataMb<NodeNecronDeathMark, NecronDeathMark>
    {
    }
}
