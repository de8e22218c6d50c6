/*
 * Calls the given method once in Start, then keeps the step open until this class's own counter,
 * fed by Update deltas, reaches its wait time. With the default of 0 it completes on the first
 * Update.
 */
using System;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepCallMethod : Step
    {
        private float waitTime;
        private float currentWaitTime;
        private Action method;

        public StepCallMethod(Action method, float waitTime = 0)
        {
            this.waitTime = waitTime;
            this.method = method;
        }

        public override void Start()
        {
            method();
        }

        public override bool Update(float deltaTime)
        {
            currentWaitTime += deltaTime;
            if (currentWaitTime < waitTime)
                return false;
            return true;
        }

        public override void End()
        {
        }
    }
}
