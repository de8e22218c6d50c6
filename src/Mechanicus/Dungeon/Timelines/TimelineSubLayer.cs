/*
 * A first-in first-out queue of steps in which only the head runs; lastStep remembers the most
 * recent Append.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class TimelineSubLayer
    {
        private TimelineConfig.SUB_LAYER subLayer;

        private IStep lastStep;

        private Queue<IStep> steps = new Queue<IStep>();

        public TimelineSubLayer(TimelineLayer layer, TimelineConfig.SUB_LAYER subLayer)
        {
            this.subLayer = subLayer;
        }

        public void Destroy()
        {
            // Steps still queued are destroyed before the queue is emptied.
            foreach (IStep step in steps)
            {
                step.Destroy();
            }
            steps.Clear();
        }

        public void Append(IStep step)
        {
            steps.Enqueue(step);
            lastStep = step;
        }

        public void Update(float delta)
        {
            if (steps.Count == 0)
            {
                return;
            }
            var nextStep = steps.Peek();
            try
            {
                // A step that returns true is dequeued and the next one runs in the same update.
                // For example, with [A true, B false, C] the loop removes A, leaves B at the head
                // and keeps C waiting.
                while (nextStep.Execute(delta))
                {
                    steps.Dequeue();
                    if (steps.Count == 0)
                    {
                        return;
                    }
                    nextStep = steps.Peek();
                }
            }
            catch (Exception exception)
            {
                // An exception is logged and the failing step stays at the head, so it runs again
                // on the next update.
                Debug.LogException(exception);
            }
        }

        [NotNull]
        public Queue<IStep> GetSteps()
        {
            return steps;
        }

        public int GetNbSteps()
        {
            return steps.Count;
        }

        public IStep GetLastStep()
        {
            return lastStep;
        }

        public override string ToString()
        {
            return base.ToString() + " " + subLayer;
        }
    }
}
