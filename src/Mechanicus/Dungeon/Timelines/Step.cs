/*
 * Base class for one timed timeline action, driven through the IStep members. The first Execute
 * runs the started callback and then Start. Every Execute runs the timing checks and Update. The
 * call that completes the step runs End and then the ended callback. The fluent setters tune
 * timing before the step runs.
 */
using System;

namespace Mechanicus.Dungeon.Timelines
{
    public abstract class Step : ITimelineable
    {
        private IStep waitStep;
        private bool started;
        private bool completed;
        protected string creator;
        private DateTime startDate;

        protected bool crd;
        private float waitTime;
        private float? customDuration;

        private float currentTime;

        private Action onStepStarted;
        private Action onStepEnded;

        bool IStep.IsCompleted()
        {
            return completed;
        }

        /// <summary>
        /// Start and the first Update happen in the same call, so a step whose Update returns true
        /// at once completes on its first Execute. Every call that returns true runs End again, so
        /// callers must stop calling after the step completes.
        /// </summary>
        bool IStep.Execute(float deltaTime)
        {
            if (!started)
            {
                started = true;
                this.WillStart();
            }

            completed = this.WillUpdate(deltaTime);

            if (completed)
            {
                this.WillEnd();
            }

            return completed;
        }

        public Step SetInstant()
        {
            crd = true;
            return this;
        }

        public Step SetWaitTime(float waitTime)
        {
            this.waitTime = waitTime;
            return this;
        }

        public Step SetCustomDuration(float customDuration)
        {
            this.customDuration = customDuration;
            return this;
        }

        public Step SetStepStarted(Action callback)
        {
            onStepStarted = callback;
            return this;
        }

        public Step SetStepEnded(Action callback)
        {
            onStepEnded = callback;
            return this;
        }

        private void WillStart()
        {
            startDate = DateTime.Now;

            if (onStepStarted != null)
                onStepStarted();

            this.Start();
        }

        private bool WillUpdate(float deltaTime)
        {
            // The instant flag completes the step without calling Update.
            if (crd)
            {
                return true;
            }

            currentTime += deltaTime;

            // Once the custom duration is reached, the step ends without calling Update that
            // frame.
            if (customDuration != null && currentTime >= customDuration)
            {
                return true;
            }

            bool stepCompleted = this.Update(deltaTime);

            // During the wait, Update still runs but its result is ignored. With a wait of 1 and
            // 0.4-second frames, the first two calls return false and the third returns Update's
            // result.
            if (currentTime < waitTime)
            {
                return false;
            }

            return stepCompleted;
        }

        public virtual bool Update(float deltaTime)
        {
            return true;
        }

        private void WillEnd()
        {
            double duration = (DateTime.Now - startDate).TotalMilliseconds;

            this.End();

            if (onStepEnded != null)
                onStepEnded();
        }

        /// <summary>
        /// Only the creator's text is stored, or its type name if ToString throws. GetCreator
        /// returns that string, not the object.
        /// </summary>
        public void CreateBy(object creator)
        {
            try
            {
                this.creator = creator.ToString();
            }
            catch (Exception)
            {
                this.creator = creator.GetType().ToString();
            }
        }

        public object GetCreator()
        {
            return this.creator;
        }

        public virtual void Destroy()
        {
        }

        public override string ToString()
        {
            return base.ToString() + " (" + GetHashCode() + ")" + "\ncreator:" + creator;
        }

        public abstract void Start();
        public abstract void End();
    }
}
