/*
 * Describes damage as an integer value range together with its damage type.
 */
using ZenveVik.Utils;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Helpers
{
    public interface IHitInfoDamage
    {
        // =============== METHODS ================

        ValueRangeInt GetDamage();

        DamageConstant.DAMAGE_TYPE GetDamageType();
    }
}
