/*
 * Groups the sub-layer queues of one timeline layer: the constructor creates one TimelineSubLayer
 * for every SUB_LAYER value, and Append forwards a step to the chosen queue. Update passes each
 * queue the same delta, so the queues advance independently within one frame.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using JetBrains.Annotations;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class TimelineLayer
    {
        private TimelineConfig.LAYER layer;

        private Dictionary<TimelineConfig.SUB_LAYER, TimelineSubLayer> subLayers = new Dictionary<TimelineConfig.SUB_LAYER, TimelineSubLayer>();

        public TimelineLayer(TimelineConfig.LAYER layer)
        {
            this.layer = layer;
            foreach (TimelineConfig.SUB_LAYER subLayer in ((TimelineConfig.SUB_LAYER[]) Enum.GetValues(typeof(TimelineConfig.SUB_LAYER))).Cast<TimelineConfig.SUB_LAYER>())
            {
                // Creating every sub-layer up front means GetSubLayers and LogSteps see all of
                // them, even empty ones, without an Append first.
                GetSubLayer(subLayer);
            }
        }

        public void Destroy()
        {
            foreach (TimelineSubLayer subLayer in subLayers.Values)
            {
                subLayer.Destroy();
            }
            subLayers.Clear();
        }

        public TimelineSubLayer GetSubLayer(TimelineConfig.SUB_LAYER subLayer)
        {
            TimelineSubLayer result;
            subLayers.TryGetValue(subLayer, out result);
            if (result != null)
            {
                return result;
            }
            else
            {
                // Reached only for a value not yet created, such as after Destroy has cleared the
                // dictionary.
                result = new TimelineSubLayer(this, subLayer);
                subLayers.Add(subLayer, result);
                return result;
            }
        }

        public void Append(IStep step, TimelineConfig.SUB_LAYER subLayer)
        {
            GetSubLayer(subLayer).Append(step);
        }

        public void Update(float delta)
        {
            foreach (TimelineSubLayer subLayer in subLayers.Values)
            {
                subLayer.Update(delta);
            }
        }

        public IEnumerable<TimelineSubLayer> GetSubLayers()
        {
            return subLayers.Values;
        }

        public Queue<IStep> GetSteps(TimelineConfig.SUB_LAYER subLayer)
        {
            // Returns the live queue; removing from it drops steps before they run.
            return GetSubLayer(subLayer).GetSteps();
        }

        public int GetNbSteps(TimelineConfig.SUB_LAYER subLayer)
        {
            return GetSubLayer(subLayer).GetSteps().Count;
        }

        public IStep GetLastStep(TimelineConfig.SUB_LAYER subLayer)
        {
            // The last appended step, kept even after it has run and left the queue.
            return GetSubLayer(subLayer).GetLastStep();
        }

        public override string ToString()
        {
            return base.ToString() + " " + layer;
        }
    }
}
