namespace Mechanicus.Dungeon.Vfxs
{
    /// <summary>
    /// Flame impact explosion with no behaviour of its own beyond the base VFX.
    /// </summary>
    public class VFXIncendineCombustorHitExplosion : VFX
    {
    }
}
