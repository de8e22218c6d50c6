/*
 * Marks this unit data as NECRON_CANOPTEK_SPYDER and not a troop, adding no fields.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{ 
    [CreateAssetMenu(menuName = "Entities/NecronCanoptekSpider/Base")]
    public class NecronCanoptekSpiderDataBase : EntityControllableDataBase
    {
        public override TYPE GetEntityType()
        {
            return TYPE.NECRON_CANOPTEK_SPYDER;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}
