/*
 * Fireball hit explosion that uses only the base VFX behaviour.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    
    public class VFXFireballHitExplosion : VFX
    {
        
    }
}
