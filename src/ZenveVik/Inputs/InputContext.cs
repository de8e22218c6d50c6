/*
 * Groups input interpreters for one input mode. Subclasses add interpreters by type in
 * SetupInterpreters; each type is created once, bound to this context, and its declared
 * dependencies are added ahead of it. Enable, Disable, CleanEvents and Destroy pass through to
 * every interpreter held.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenveVik.Inputs {
	public abstract class InputContext {
		protected abstract void SetupInterpreters();
		
		private readonly HashSet<InputInterpreter> interpreters = new HashSet<InputInterpreter>();
		/// <summary>
		/// Type-to-instance map kept in step with interpreters, so a type is created at most once
		/// per context.
		/// </summary>
		private readonly Dictionary<Type, InputInterpreter> cachedInterpreters = new Dictionary<Type, InputInterpreter>();

		public void Setup() {
			SetupInterpreters();
		}

		public void Destroy() {
			foreach(InputInterpreter interpreter in interpreters) {
				interpreter.Destroy();
			}

			interpreters.Clear();
			cachedInterpreters.Clear();
		}

		public void CleanEvents() {
			foreach(InputInterpreter interpreter in interpreters) {
				interpreter.CleanEvents();
			}
		} 

		public T Get<T>() where T : InputInterpreter {
			return Get(typeof(T)) as T;
		}

		/// <summary>
		/// Matches the exact runtime type, not subclasses, and throws when none is held.
		/// </summary>
		public InputInterpreter Get(Type type) {
			foreach(InputInterpreter interpreter in interpreters) {
				if(interpreter.GetType() != type)
					continue;

				return interpreter;
			}

			throw new Exception("[InputManager] " + type + " doesn't exist in " + GetType());
		}

		protected T AddInterpreter<T>() where T : InputInterpreter {
			return AddInterpreter(typeof(T)) as T;
		}

		private InputInterpreter AddInterpreter(Type type) {
			cachedInterpreters.TryGetValue(type, out InputInterpreter interpreter);

			if(interpreter == null) {
				// Requires a public parameterless constructor; Setup runs before the interpreter
				// is stored, so its bindings exist first.
				interpreter = Activator.CreateInstance(type) as InputInterpreter;
				interpreter.Setup(this);
			}

			return AddInterpreter(interpreter);		
		}

		private InputInterpreter AddInterpreter(InputInterpreter interpreter) {
			if(interpreters.Contains(interpreter))
				return interpreter;

			IEnumerable<Type> dependencies = interpreter.GetDependencies();
			if(dependencies != null) {
				foreach(Type dependency in dependencies) {
					// Dependencies are stored before the interpreter itself, so Get on a
					// dependency type works once this returns.
					AddInterpreter(dependency);
				}
			}

			interpreters.Add(interpreter);
			cachedInterpreters.Add(interpreter.GetType(), interpreter);
			return interpreter;
		}

		public void Enable() {
			foreach(InputInterpreter interpreter in interpreters) {
				interpreter.Enable();
			}
		}

		public void Disable() {
			foreach(InputInterpreter interpreter in interpreters) {
				interpreter.Disable();
			}
		}

		public string InterpretersToString() {
			string r = string.Empty;

			int index = 0;
			foreach(InputInterpreter interpreter in interpreters) {
				r += "Interpreter " + index + ": " + interpreter + "\n";
				index++;
			}

			return r;
		}
	}
}
