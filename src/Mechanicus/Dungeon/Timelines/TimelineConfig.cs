/*
 * Names the timeline layers and sub-layers and maps an index within a group to its layer. Layers
 * come in blocks of consecutive values (characters from 100000, flying platforms from 200000,
 * interactive objects from 300000), so each Get*Layer helper adds the index to the block's first
 * value.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public static class TimelineConfig
    {
        /// <summary>
        /// DEFAULT plus 20 character, 10 platform and 10 interactive layers; Timeline.Initialize
        /// creates one TimelineLayer per member. Keep each block's values consecutive, because the
        /// helpers below compute members by addition.
        /// </summary>
        public enum LAYER
        {
            DEFAULT            = 0,
            CHARACTER_1        = 100000,
            CHARACTER_2        = 100001,
            CHARACTER_3        = 100002,
            CHARACTER_4        = 100003,
            CHARACTER_5        = 100004,
            CHARACTER_6        = 100005,
            CHARACTER_7        = 100006,
            CHARACTER_8        = 100007,
            CHARACTER_9        = 100008,
            CHARACTER_10       = 100009,
            CHARACTER_11       = 100010,
            CHARACTER_12       = 100011,
            CHARACTER_13       = 100012,
            CHARACTER_14       = 100013,
            CHARACTER_15       = 100014,
            CHARACTER_16       = 100015,
            CHARACTER_17       = 100016,
            CHARACTER_18       = 100017,
            CHARACTER_19       = 100018,
            CHARACTER_20       = 100019,
            PLATFORM_1         = 200000,
            PLATFORM_2         = 200001,
            PLATFORM_3         = 200002,
            PLATFORM_4         = 200003,
            PLATFORM_5         = 200004,
            PLATFORM_6         = 200005,
            PLATFORM_7         = 200006,
            PLATFORM_8         = 200007,
            PLATFORM_9         = 200008,
            PLATFORM_10        = 200009,
            INTERACTIVE_1      = 300000,
            INTERACTIVE_2      = 300001,
            INTERACTIVE_3      = 300002,
            INTERACTIVE_4      = 300003,
            INTERACTIVE_5      = 300004,
            INTERACTIVE_6      = 300005,
            INTERACTIVE_7      = 300006,
            INTERACTIVE_8      = 300007,
            INTERACTIVE_9      = 300008,
            INTERACTIVE_10     = 300009,
        }

        /// <summary>
        /// Each TimelineLayer creates one queue per member, so steps appended to different
        /// sub-layers of the same layer run side by side.
        /// </summary>
        public enum SUB_LAYER
        {
            DEFAULT                 = 0,
            SUB_LAYER_1             = 1,
            SUB_LAYER_2             = 2,
        }

        /// <summary>
        /// GetCharacterLayers yields GetCharacterLayer(i) for each i from 0 up to this count minus
        /// one.
        /// </summary>
        private const int CHARATER_LAYER_COUNT = 21;
        private const int PLATFORM_LAYER_COUNT = 11;
        private const int INTERACTIVE_LAYER_COUNT = 11;

        /// <summary>
        /// The sequence is lazy: each layer is computed as the caller enumerates.
        /// </summary>
        public static IEnumerable<LAYER> GetCharacterLayers()
        {
            for (int i = 0; i < CHARATER_LAYER_COUNT; i++)
            {
                yield return GetCharacterLayer(i);
            }
        }

        /// <summary>
        /// Example: index 0, the default, gives 100000, CHARACTER_1; index 4 gives 100004,
        /// CHARACTER_5.
        /// </summary>
        public static LAYER GetCharacterLayer(int index = 0)
        {
            try
            {
                return (LAYER) (((int) LAYER.CHARACTER_1) + index);
            }
            catch (Exception e)
            {
                Debug.LogError("GetCharacterLayer Enum LAYER doesn't contain index: " + ((int) LAYER.CHARACTER_1 + index) + " " + e.Message);
            }
            return LAYER.CHARACTER_1;
        }

        /// <summary>
        /// Example: index 2 gives 200002, PLATFORM_3.
        /// </summary>
        public static LAYER GetFlyingPlatformLayer(int index)
        {
            try
            {
                return (LAYER) (((int) LAYER.PLATFORM_1) + index);
            }
            catch (Exception e)
            {
                Debug.LogError("GetFlyingPlatformLayer Enum LAYER doesn't contain index: " + ((int) LAYER.PLATFORM_1 + index) + " " + e.Message);
            }
            return LAYER.PLATFORM_1;
        }

        /// <summary>
        /// Example: index 9 gives 300009, INTERACTIVE_10.
        /// </summary>
        public static LAYER GetInteractiveLayer(int index)
        {
            try
            {
                return (LAYER) (((int) LAYER.INTERACTIVE_1) + index);
            }
            catch (Exception e)
            {
                Debug.LogError("GetInteractiveLayer Enum LAYER doesn't contain index: " + ((int) LAYER.INTERACTIVE_1 + index) + " " + e.Message);
            }
            return LAYER.INTERACTIVE_1;
        }
    }
}
