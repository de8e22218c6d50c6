/*
 * Base for input sources that are polled from Update and broadcast raw actions and ranges through
 * static events. Because the events are static, every subclass shares them, so listeners subscribe
 * once no matter which provider fires.
 */
using System;
using ZenveVik.Log;
using UnityEngine;
using UnityEngine.EventSystems;


namespace ZenveVik.Inputs {
	public abstract class InputProvider {

        public static event Action<InputEnum.RAW, bool> OnInputAction;
        public static event Action<InputEnum.RAW, float, bool> OnInputRange;


        public abstract void Init();

        /// <summary>
        /// When false, Update skips ProvideInput, so this provider emits nothing, but listeners
        /// stay subscribed.
        /// </summary>
        public bool active = true;

        public void Update() {

            if (active)
            {
                ProvideInput();
            }
        }

        protected abstract void ProvideInput();


        /// <summary>
        /// The events are static, so this clears the listeners of every provider, not just this
        /// one.
        /// </summary>
        public virtual void Destroy() {
            OnInputAction = null;
            OnInputRange = null;
        }


        protected static void TriggerInputAction(InputEnum.RAW raw, bool overUi)
        {
            // main action
            if (OnInputAction != null)
            {
                OnInputAction(raw, overUi);
            }
        }


        protected static void TriggerInputRange(InputEnum.RAW raw, float range, bool overUi)
        {
            // main action
            if (OnInputRange != null)
            {
                OnInputRange(raw, range, overUi);
            }
        }
    }
}
