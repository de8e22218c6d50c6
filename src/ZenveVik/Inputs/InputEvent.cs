/*
 * Multicast event wrappers for zero to four arguments. Listeners join with Listen, leave with
 * Unlisten, and run in subscription order on Dispatch; Clean drops every listener at once.
 */
using System;

namespace ZenveVik.Inputs {
	public class InputEvent {
		public InputEvent() {}

		private event Action OnAction;
		
		public void Dispatch() {
			// With no listeners Dispatch does nothing; if one listener throws, the ones after it
			// do not run.
			if(OnAction != null) {
				OnAction();
				return;
			}
		}

		public void Listen(Action action) {
			// Adding the same delegate twice makes it run twice per dispatch.
			OnAction += action;
		}
		
		public void Unlisten(Action action) {
			// Removes one matching subscription, the most recent; removing an unknown delegate
			// does nothing.
			OnAction -= action;
		}

		public void Clean() {
			OnAction = null;
		}
	}
	
	public class InputEvent<T> {
		public InputEvent() {}

		private event Action<T> OnAction;
		
		public void Dispatch(T param1) {
			// Same behaviour as the parameterless form, passing the argument to every listener.
			if(OnAction != null) {
				OnAction(param1);
				return;
			}
		}
		
		public void Listen(Action<T> action) {
			OnAction += action;
		}
		
		public void Unlisten(Action<T> action) {
			OnAction -= action;
		}
		
		public void Clean() {
			OnAction = null;
		}
	}
	
	public class InputEvent<T, U> {
		public InputEvent() {}

		private event Action<T, U> OnAction;
		
		public void Dispatch(T param1, U param2) {
			if(OnAction != null) {
				OnAction(param1, param2);
				return;
			}
		}
		
		public void Listen(Action<T, U> action) {
			OnAction += action;
		}
		
		public void Unlisten(Action<T, U> action) {
			OnAction -= action;
		}
		
		public void Clean() {
			OnAction = null;
		}
	}
	
	public class InputEvent<T, U, V> {
		public InputEvent() {}

		private event Action<T, U, V> OnAction;
		
		/// <summary>
		/// Arguments reach every listener unchanged and in their declared order.
		/// </summary>
		public void Dispatch(T param1, U param2, V param3) {
			if(OnAction != null) {
				OnAction(param1, param2, param3);
				return;
			}
		}
		
		public void Listen(Action<T, U, V> action) {
			OnAction += action;
		}
		
		public void Unlisten(Action<T, U, V> action) {
			OnAction -= action;
		}
		
		public void Clean() {
			OnAction = null;
		}
	}
	
	public class InputEvent<T, U, V, W> {
		public InputEvent() {}

		private event Action<T, U, V, W> OnAction;
		
		public void Dispatch(T param1, U param2, V param3, W param4) {
			if(OnAction != null) {
				OnAction(param1, param2, param3, param4);
				return;
			}
		}
		
		public void Listen(Action<T, U, V, W> action) {
			OnAction += action;
		}
		
		public void Unlisten(Action<T, U, V, W> action) {
			OnAction -= action;
		}
		
		public void Clean() {
			OnAction = null;
		}
	}
}
