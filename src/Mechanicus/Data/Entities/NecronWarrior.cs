/*
 * Connects the warrior entity kind to NodeNecronWarrior and its data asset. The component forwards
 * setup and refresh and reads its name from the asset. The asset says the kind is not a troop.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class NecronWarrior : EntityControllable<NecronWarriorDataBase, NodeNecronWarrior>, IEntityNecron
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
            // The name lives on the shared asset, so changing unitName renames every warrior that
            // uses it.
            return baseData.unitName;
        }
    }

    [CreateAssetMenu(menuName = "Entities/NecronWarrior/Base")]
    public class NecronWarriorDataBase : EntityControllableDataBase
    {
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.NECRON_WARRIOR;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }

    public class NecronWarriorDataMb : EntityDataMb<NodeNecronWarrior, NecronWarrior>
    {
    }

}
