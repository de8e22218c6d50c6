/*
 * Default camera constants: a speed of 10 and a tolerance of 2.
 */
namespace Mechanicus.Dungeon.Config
{
    public static class CameraConfig
    {
        public const float DEFAULT_SPEED = 10f;
        public const float DEFAULT_TOLERANCE = 2f;
    }
}
