/*
 * Marks this unit data as NECRON_CANOPTEK_WRAITH and not a troop, adding no fields.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{ 
    [CreateAssetMenu(menuName = "Entities/NecronCanoptekWraith/Base")]
    public class NecronCanoptekWraithDataBase : EntityControllableDataBase
    {
        public override TYPE GetEntityType()
        {
            return TYPE.NECRON_CANOPTEK_WRAITH;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}
