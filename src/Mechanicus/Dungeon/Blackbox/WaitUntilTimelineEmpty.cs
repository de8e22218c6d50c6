/*
 * Holds a Unity coroutine until the blackbox timeline has no pending steps. WaitUntilTimelineEmpty
 * scans every sub-layer of every layer, while WaitUntilTimelineLayerEmpty scans the sub-layers of
 * one chosen layer. Unity checks keepWaiting repeatedly while the coroutine waits, so each check
 * rescans the current layers from scratch.
 */
using System.Linq;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox
{
	public class WaitUntilTimelineEmpty : CustomYieldInstruction
	{
		public WaitUntilTimelineEmpty()
		{
		}

		public override bool keepWaiting
		{
			get
			{
                // The first sub-layer with a non-zero step count keeps the coroutine waiting. For
                // example, counts of 0, 0 and 2 return true at the third; waiting ends only when
                // every count is zero.
                TimelineLayer[] layers = BlackboxManager.timeline.GetLayers().ToArray();
                for (int i = 0; i < layers.Length; i++)
                {
                    TimelineSubLayer[] subLayers = layers[i].GetSubLayers().ToArray();
                    for (int j = 0; j < subLayers.Length; j++)
                    {
                        if ((subLayers[j]).GetNbSteps() != 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
			}
		}

		/// <summary>
		/// This shared instance holds no fields, so one object can serve every coroutine that waits
		/// on the whole timeline.
		/// </summary>
		public static WaitUntilTimelineEmpty Default = new WaitUntilTimelineEmpty();
	}

    public class WaitUntilTimelineLayerEmpty : CustomYieldInstruction
    {
        private TimelineConfig.LAYER layer;

        public WaitUntilTimelineLayerEmpty(TimelineConfig.LAYER layer)
        {
            this.layer = layer;
        }

        public override bool keepWaiting
        {
            get
            {
                // Only the layer captured at construction is checked, so steps pending in other
                // layers do not hold the wait.
                TimelineSubLayer[] subLayers = BlackboxManager.timeline.GetLayer(layer).GetSubLayers().ToArray();
                for (int i = 0; i < subLayers.Length; i++)
                {
                    if ((subLayers[i]).GetNbSteps() != 0)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
    }
}
