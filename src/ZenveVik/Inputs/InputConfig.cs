/*
 * Holds input contexts keyed by their concrete type, built once in the constructor, and hands them
 * out by type; Destroy tears them all down.
 */
using System;
using System.Collections.Generic;

namespace ZenveVik.Inputs {
	public abstract class InputConfig {
		public Type contextAllType;

		private readonly Dictionary<Type, InputContext> contexts = new Dictionary<Type, InputContext>();

		protected InputConfig() {
			// The abstract setup runs from the base constructor, so overrides execute before any
			// derived constructor body.
			Setup();
		}
		
		protected abstract void SetupContexts();
		
		protected abstract Type SetupContextAll();

		public void Destroy() {
			foreach(InputContext context in contexts.Values) {
				context.Destroy();
			}
			
			contexts.Clear();
		}
		
		private void Setup() {
			SetupContexts();
			contextAllType = SetupContextAll();
		}

		protected void AddContext(InputContext context) {
			context.Setup();
			// Each context type may be added once; a second instance of the same type makes
			// Dictionary.Add throw.
			contexts.Add(context.GetType(), context);
		}

		public T GetContext<T>() where T : InputContext {
			return GetContext(typeof(T)) as T;
		}
		
		public InputContext GetContext(Type type) {
			InputContext context;
			contexts.TryGetValue(type, out context);

			if(context == null) {
				throw new Exception("[InputManager] The context + " + type + " cannot be found");
			}
			
			return context;
		}
	}
}
