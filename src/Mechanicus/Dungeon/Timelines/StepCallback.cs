/*
 * Invokes the callback from Update, not Start. Since Update returns true, it normally runs once. A
 * base wait time makes it run every frame until the wait ends, and SetInstant skips it.
 */
using System;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepCallback : Step
    {
        private Action callback;

        public StepCallback(Action callback)
        {
            this.callback = callback;
        }

        public override void Start()
        {
        }

        public override bool Update(float deltaTime)
        {
            if (callback != null)
                callback();

            return true;
        }

        public override void End()
        {
        }
    }
}
