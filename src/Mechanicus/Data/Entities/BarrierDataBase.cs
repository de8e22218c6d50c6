/*
 * Asset type, created from the Entities/Barrier/Base menu, that reports entity type BARRIER and
 * says it is not a troop.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    [CreateAssetMenu(menuName = "Entities/Barrier/Base")]
    public class BarrierDataBase : EntityDataBase
    {
        public override TYPE GetEntityType()
        {
            return TYPE.BARRIER;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}
