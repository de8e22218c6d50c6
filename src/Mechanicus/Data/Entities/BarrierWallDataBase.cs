/*
 * Asset type, created from the Entities/BarrierWall/Base menu, that reports entity type
 * BARRIER_WALL and says it is not a troop.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    [CreateAssetMenu(menuName = "Entities/BarrierWall/Base")]
    public class BarrierWallDataBase : EntityDataBase
    {
        public override TYPE GetEntityType()
        {
            return TYPE.BARRIER_WALL;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}
