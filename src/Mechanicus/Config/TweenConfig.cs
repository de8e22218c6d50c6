/*
 * Identifiers for tweens on blur focus, color adjustment, two post-process weights and look-at.
 */
namespace Mechanicus.Config
{
    public static class TweenConfig
    {
        public enum ID
        {
            TWEEN_BLUR_FOCUS,
            TWEEN_ADJUST_COLOR,
            TWEEN_DEFAULT_POST_PROCESS_WEIGHT,
            TWEEN_NOOSPHERE_POST_PROCESS_WEIGHT,
            TWEEN_LOOK_AT
        }
    }
}
