/*
 * Marks this unit data as NECRON_CANOPTEK_ACANTHRITE and not a troop, adding no fields.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{ 
    [CreateAssetMenu(menuName = "Entities/NecronCanoptekAcanthrite/Base")]
    public class NecronCanoptekAcanthriteDataBase : EntityControllableDataBase
    {
        public override TYPE GetEntityType()
        {
            return TYPE.NECRON_CANOPTEK_ACANTHRITE;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}
