/*
 * Base for turning raw inputs into game actions. Setup binds the context and lets the subclass
 * register one callback per raw action or range input. Enable subscribes to the provider's global
 * events and Disable unsubscribes, each also passing to the subclass's dependencies. Input
 * arriving over UI is dropped unless CheckUnderUi was called.
 */
using System;
using System.Collections.Generic;

namespace ZenveVik.Inputs {
	public abstract class InputInterpreter {
		protected InputContext context;
		
		/// <summary>
		/// Keyed by the raw input's integer value; one callback per input, since Dictionary.Add
		/// throws on a repeat.
		/// </summary>
		private readonly Dictionary<int, Action> actionCallbacks = new Dictionary<int, Action>();
		private readonly Dictionary<int, Action<float>> rangeCallbacks = new Dictionary<int, Action<float>>();
		private bool checkUnderUi;

		public void Setup(InputContext context) {
			this.context = context;
			SetupBindings();
		}

		public void Destroy() {
			CleanEvents();
			Reset();
			actionCallbacks.Clear();
			rangeCallbacks.Clear();
		}

		public InputInterpreter CheckUnderUi() {
			this.checkUnderUi = true;
			// Dependencies are fetched from the context, so this needs Setup first, and a
			// dependency the context does not hold throws.
			foreach(InputInterpreter dependency in Dependencies()) {
				dependency.CheckUnderUi();
			}

			return this;
		}
		
		private IEnumerable<InputInterpreter> Dependencies() {
			IEnumerable<Type> dependencies = GetDependencies();
			if(dependencies == null){
				yield break;
			}
			
			foreach(Type dependencyType in dependencies) {
				yield return this.context.Get(dependencyType);
			}
		}

		public abstract void CleanEvents();
		
		protected abstract void SetupBindings();

		public abstract IEnumerable<Type> GetDependencies();
		
		protected abstract void EnableDependencies();
		
		protected abstract void DisableDependencies();

		public void Enable() {
			// Calling Enable twice without Disable subscribes twice, so each input would reach the
			// callbacks twice.
			Reset();

			InputProvider.OnInputAction += OnInputAction;
			InputProvider.OnInputRange += OnInputRange;
			EnableDependencies();
		}

		protected virtual void Reset() {}

		public void Disable() {
			InputProvider.OnInputAction -= OnInputAction;
			InputProvider.OnInputRange -= OnInputRange;
			DisableDependencies();
		}

		private void OnInputAction(InputEnum.RAW raw, bool overUi) {
			if(!checkUnderUi && overUi) {
				return;
			}

			actionCallbacks.TryGetValue((int)raw, out Action callback);
			if(callback != null) {
				callback();
			}
		} 

		private void OnInputRange(InputEnum.RAW raw, float range, bool overUi) {
			if(!checkUnderUi && overUi) {
				return;
			}
		
			rangeCallbacks.TryGetValue((int)raw, out Action<float> callback);
			if(callback != null) {
				callback(range);
			}
		}

		protected void AddActionCallback(InputEnum.RAW inputRaw, Action callback) {
			actionCallbacks.Add((int)inputRaw, callback);
		}

		protected void AddRangeCallback(InputEnum.RAW inputRaw, Action<float> callback) {
			rangeCallbacks.Add((int)inputRaw, callback);
		}
	}
}
