/*
 * Marks this unit data as NECRON_CRYPTEK and not a troop, adding no fields.
 */
using UnityEngine;

namespace Mechanicus.Data.Entities
{ 
    [CreateAssetMenu(menuName = "Entities/NecronCryptek/Base")]
    public class NecronCryptekDataBase : EntityControllableDataBase
    {
        public override TYPE GetEntityType()
        {
            return TYPE.NECRON_CRYPTEK;
        }

        public override bool IsTroop()
        {
            return false;
        }
    }
}
