/*
 * Hit explosion for the heavy Gauss cannon; it uses only the base VFX behaviour.
 */
namespace Mechanicus.Dungeon.Vfxs
{
    
    public class VFXDestroyerHeavyGaussCannonHitExplosion : VFX
    {
        
    }
}
