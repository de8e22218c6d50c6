/*
 * With remove set, destroys the target component and skips the subclass Apply; otherwise it calls
 * that Apply.
 */
using UnityEngine;

namespace ZenveVik.Platform
{
	public abstract class SwitcherProperty<T> : ISwitcherProperty<T> where T : Component
	{
		public bool remove;

		void ISwitcherProperty<T>.Apply(T component)
		{
			if (remove)
			{
				GameObject.Destroy(component);
				return;
			}

			Apply(component);
		}

		protected abstract void Apply(T component);
	}
}
