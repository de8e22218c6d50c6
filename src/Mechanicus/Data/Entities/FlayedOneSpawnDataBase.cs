/*
 * Asset type, created from the Entities/FlayedOneSpawn/Base menu, that reports entity type
 * FLAYED_ONE_SPAWN and says it is not a troop.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    [CreateAssetMenu(menuName = "Entities/FlayedOneSpawn/Base")]
    public class FlayedOneSpawnDataBase : EntityDataBase
    {
        public override TYPE GetEntityType()
        {
            return TYPE.FLAYED_ONE_SPAWN;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}
