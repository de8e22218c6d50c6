/*
 * Asset type, created from the Entities/NecronProps/Base menu, that reports entity type
 * NECRON_PROPS and says it is not a troop.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    [CreateAssetMenu(menuName = "Entities/NecronProps/Base")]
    public class NecronPropsDataBase : EntityDataBase
    {
        public override TYPE GetEntityType()
        {
            return TYPE.NECRON_PROPS;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}
