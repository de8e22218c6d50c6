/*
 * Static entry point for input. Initialize stores the config, provider and tick source, hooks the
 * tick to drive the provider, and fills four context slots: slots 0 to 2 with the empty context
 * and slot 3 with config.contextAllType. Setting a slot disables the context it held and enables
 * the new one. Destroy cleans events, tears down config and provider, and returns to the disabled
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace ZenveVik.Inputs {
	public class InputManager {
		private static IInputTickable tickable;
		private static InputConfig config;
		private static InputProvider provider;

		/// <summary>
		/// Four slots; the same context instance may sit in several, as the empty context does
		/// after Initialize.
		/// </summary>
		private static InputContext[] activeContests;

		public static bool isEnabled;

		private static Action OnInitialize;

		public static void Initialize(IInputTickable tickable, InputConfig config, InputProvider provider) {
			if(config == null) {
				throw new Exception("[InputManager] There is no config");
			}
			
			if(provider == null) {
				throw new Exception("[InputManager] There is no priovider");
			}

			// Set before the slots are filled, since SetContext returns early while disabled.
			isEnabled = true;
			
			InputManager.config = config;
			InputManager.provider = provider;
			InputManager.tickable = tickable;
			InputManager.tickable.OnUpdate += Update;

			activeContests = new InputContext[4];

			if(OnInitialize != null) {
				OnInitialize();
			}

			InputManager.provider.Init();
			
			SetContext<InputContextNone>(0);
			SetContext<InputContextNone>(1);
			SetContext<InputContextNone>(2);
			SetContext(config.contextAllType, 3);
		}

		public static void SetProviderActive(bool active) {
			if(provider == null)
				return;

			provider.active = active;
		}

		private static void Update(float delta) {
			if(provider == null) {
				return;
			}
			
			provider.Update();
		}

		public static void CleanEvents<T>() where T : InputContext {
			T context = Get<T>();
			if (context == null)
				return;

			context.CleanEvents();
		}

		public static void CleanAllEvents() {
			foreach(InputContext activeContext in GetAllContexts()) {
				activeContext.CleanEvents();
			}
		} 

		public static void Destroy() {
			CleanAllEvents();
			
			if(tickable != null) {
				tickable.OnUpdate -= Update;
			}

			if(config != null) {
				config.Destroy();
			}

			if(provider != null) {
				provider.Destroy();
			}

			tickable = null;
			config = null;
			provider = null;

			activeContests = new InputContext[4];

			OnInitialize = null;

			isEnabled = false;
		}

		private static T Get<T>() where T : InputContext {
			return config.GetContext<T>();
		}

		/// <summary>
		/// Reads from the config, so the context need not be in an active slot; a missing context
		/// or interpreter throws.
		/// </summary>
		public static T2 Get<T1, T2>() where T1 : InputContext where T2 : InputInterpreter {
			T1 context = Get<T1>();
			return context.Get<T2>();
		}

		[NotNull]
		public static List<InputContext> GetAllContexts() {
			if(!isEnabled || activeContests == null) {
				return new List<InputContext>();
			}
			
			return activeContests.ToList();
		}

		public static void SetAllContexts(List<InputContext> contexts) {
			if(!isEnabled || contexts == null) {
				return;
			}
			
			// Each entry selects the config's context of the same type for slot i, not the
			// instance in the list; more than four entries run past the slots and throw.
			for(int i = 0; i < contexts.Count; i++) {
				SetContext(contexts[i].GetType(), i);	
			}
		}

		public static void SetContext<T>(int index) where T : InputContext {
			SetContext(typeof(T), index);
		}
		
		private static void SetContext(Type type, int index) {
			if(!isEnabled) {
				return;
			}
			
			InputContext context = config.GetContext(type);
			InputContext oldContext = activeContests[index];
			// The old context is disabled before the new one is enabled; putting a context back
			// into its own slot disables and re-enables it, which resets its interpreters.
			if(oldContext != null) {
				oldContext.Disable();
			}

			activeContests[index] = context;
			activeContests[index].Enable();
		}


		public static string ContextsToString() {
			if(activeContests == null)
				return string.Empty;

			string r = string.Empty;

			int index = 0;
			foreach(InputContext context in activeContests) {
				if(context == null)
					continue;

				// index counts only non-null slots, so it need not match the slot number.
				r += "Context " + index + ": " + context + "\n";
				r += context.InterpretersToString() + "\n";
				index++;
			}

			return r;
		}
	}
}
