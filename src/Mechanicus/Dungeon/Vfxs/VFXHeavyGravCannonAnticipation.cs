/*
 * Anticipation effect type with no members beyond those of VFX.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyGravCannonAnticipation : VFX
    {
    }
}
