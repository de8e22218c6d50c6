/*
 * Pairs the destroyer entity kind with its node type and data asset through the shared generic
 * bases. Unlike most of the Necron kinds here, this asset returns true from IsTroop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronDestroyer : EntityControllable<NecronDestroyerDataBase, NodeNecronDestroyer>, IEntityNecron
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
        /// The name ignores the node and is read from the asset, so every instance that shares one
        /// asset reports the same name.
        /// </summary>
        public override string GetName()
        {
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronDestroyer/Base")]
    public class NecronDestroyerDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_DESTROYER;
        }
        /// <summary>
        /// Returns true, the same answer as NecronDestroyerHeavyDataBase. Changing it would move
        /// this kind out of whatever troop grouping its callers apply.
        /// </summary>
        public override bool IsTroop()
        {
            return true;
        }
    }

    public class NecronDestroyerDataMb : EntityDataMb<NodeNecronDestroyer, NecronDestroyer>
    {
    }
}
