/*
 * Turns the provider's three per-frame raw actions into before, update and after events, and runs
 * timed callbacks registered with AddInterval during the update step, ahead of the OnUpdate
 * listeners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Inputs {
	public class InputInterpreterUpdate : InputInterpreter {
		/// <summary>
		/// Indexed by the callback so RemoveInterval can find its handler; registering the same
		/// method twice throws from Dictionary.Add.
		/// </summary>
		private readonly Dictionary<Action, InputInterpreterUpdateInterval> timeMethodIntervals = new Dictionary<Action, InputInterpreterUpdateInterval>();
		private readonly HashSet<InputInterpreterUpdateInterval> cachedTimeMethodIntervals = new HashSet<InputInterpreterUpdateInterval>();

		/// <summary>
		/// Cleared by CleanEvents, unlike the intervals, which stay registered.
		/// </summary>
		public event Action OnBeforeUpdate;
		public event Action OnUpdate;
		public event Action OnAfterUpdate;
	
		public override void CleanEvents() {
			OnBeforeUpdate = null;
			OnUpdate = null;
			OnAfterUpdate = null;
		}
		
		protected override void SetupBindings() {
			AddActionCallback(InputEnum.RAW.BEFORE_UPDATE, BeforeUpdate);
			AddActionCallback(InputEnum.RAW.UPDATE, Update);
			AddActionCallback(InputEnum.RAW.AFTER_UPDATE, AfterUpdate);
		}
		
		public override IEnumerable<Type> GetDependencies() {
			return null;
		}
		
		protected override void EnableDependencies() {}

		protected override void DisableDependencies() {}

		public InputInterpreterUpdateInterval AddInterval(Action method, float interval) {
			InputInterpreterUpdateInterval handler = new InputInterpreterUpdateInterval(method, interval);
			timeMethodIntervals.Add(method, handler);
			cachedTimeMethodIntervals.Add(handler);

			return handler;
		}
		
		/// <summary>
		/// Removing a method that was never added does nothing.
		/// </summary>
		public void RemoveInterval(Action method) {
			if(!timeMethodIntervals.TryGetValue(method, out InputInterpreterUpdateInterval handler))
				return;
			
			timeMethodIntervals.Remove(method);
			cachedTimeMethodIntervals.Remove(handler);
		}

		private void BeforeUpdate() {
			if(OnBeforeUpdate != null) {
				OnBeforeUpdate();
			}
		}

		private void Update() {
			// Intervals tick with Unity's frame delta; adding or removing one from inside an
			// interval callback changes this set mid-loop, which throws.
			foreach(InputInterpreterUpdateInterval interval in cachedTimeMethodIntervals) {
				interval.Update(Time.deltaTime);
			}

			if(OnUpdate != null) {
				OnUpdate();
			}
		}

		private void AfterUpdate() {
			if(OnAfterUpdate != null) {
				OnAfterUpdate();
			}
		}
	}
}
