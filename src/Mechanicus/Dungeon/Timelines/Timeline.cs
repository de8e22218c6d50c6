/*
 * Top of the step scheduler: a timeline maps each LAYER to a TimelineLayer, which holds SUB_LAYER
 * queues of steps. Append routes a step to a layer and sub-layer, and Update advances every layer,
 * so steps in different layers or sub-layers progress side by side while steps in one queue run
 * one after another. Initialize should run first so all layers exist and the Steps console command
 * is registered.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using ZenveVik.Log;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class Timeline
    {
        private Dictionary<TimelineConfig.LAYER, TimelineLayer> layers = new Dictionary<TimelineConfig.LAYER, TimelineLayer>();

        public Timeline()
        {
        }

        public void Initialize()
        {
            foreach (var layer in ((TimelineConfig.LAYER[]) Enum.GetValues(typeof(TimelineConfig.LAYER))).Cast<TimelineConfig.LAYER>())
            {
                GetLayer(layer);
            }

            ZenveVik.Log.Console.AddCommand("Steps", LogSteps);
        }

        public void Update(float delta)
        {
            foreach (var layer in layers.Values)
            {
                layer.Update(UnityEngine.Time.deltaTime);
            }
        }

        public void Destroy()
        {
            foreach (var layer in layers.Values)
            {
                layer.Destroy();
            }

            // After Destroy, GetLayer and Append recreate layers on demand.
            layers.Clear();
        }

        public void Append(IStep step, TimelineConfig.LAYER layer = TimelineConfig.LAYER.DEFAULT, TimelineConfig.SUB_LAYER subLayer = TimelineConfig.SUB_LAYER.DEFAULT)
        {
            // A factory is replaced by the step it produces, so only real steps reach the queues.
            IStepFactory stepFactory = step as IStepFactory;
            if (stepFactory != null)
            {
                IStep stepFactoryGetStep = stepFactory.GetStep();
                step = stepFactoryGetStep;
            }

            GetLayer(layer).Append(step, subLayer);
        }

        public TimelineLayer GetLayer(TimelineConfig.LAYER layer)
        {
            TimelineLayer result;
            // TryGetValue leaves result null when the key is absent; the layer is then created and
            // stored, so GetLayer never returns null.
            layers.TryGetValue(layer, out result);
            if (result != null)
            {
                return result;
            }

            result = new TimelineLayer(layer);
            layers.Add(layer, result);
            return result;
        }

        public IEnumerable<TimelineLayer> GetLayers()
        {
            return layers.Values;
        }

        public string LogSteps()
        {
            string result = string.Empty;
            foreach (var layer in ((TimelineConfig.LAYER[]) Enum.GetValues(typeof(TimelineConfig.LAYER))).Cast<TimelineConfig.LAYER>())
            {
                TimelineLayer timelineLayer = GetLayer(layer);
                result += "Timeline layer : " + layer + "\n";
                foreach (var subLayer in timelineLayer.GetSubLayers())
                {
                    // Empty sub-layers are left out, but every layer still gets a header line, and
                    // the GetLayer call above creates any layer missing after Destroy.
                    if (subLayer.GetNbSteps() == 0)
                    {
                        continue;
                    }

                    result += "Timeline sublayer : " + subLayer + "\n";
                    foreach (var step in subLayer.GetSteps())
                    {
                        result += "Step : " + step + "\n";
                    }
                }
            }

            return result;
        }
    }
}
