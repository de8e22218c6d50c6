/*
 * After the base OnSetup, gives the entity that has no reference data one created by the current
 * mission's random spawn config. Reference data that is already assigned is kept.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronPropsDataMb : EntityDataMb<NodeNecronProps, NecronProps>
    {
        protected override void OnSetup()
        {
            base.OnSetup();

            if (((IEntity) entity).RefData != null)
            {
                return;
            }

            ((IEntity) entity).RefData = DungeonManager.mission.GetRandomSpawnConfig().CreateNecronPropsEntity() as NecronPropsDataBase;
        }
    }
}
