/*
 * Fireball anticipation effect that relies only on the base VFX behaviour.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXFireballAnticipation : VFX
    {
    }
}
