/*
 * Compile-time grid constants: node size, grid resolution, living-metal heights and an inner-point
 * factor; callers in other assemblies embed const values, so those callers must be rebuilt after a
 * change.
 */
namespace Mechanicus.Dungeon.Config
{
    public static class GridConfig
    {
        #region NODE
        
        public const float NODE_SIZE = 1f;
        
        public const int GRID_RESOLUTION = 1;
        
        #endregion

        #region LIVING_METAL

        public const float LIVING_METAL_HEIGHT_WALKABILITY = 0f;
        public const float LIVING_METAL_HEIGHT_OBTACLE_4 = 1f;
        public const float INNER_POINT_FACTOR = .2f;
        #endregion
    }
}
