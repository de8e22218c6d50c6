/*
 * In Awake, finds component U on the same GameObject and applies property set T to it; only
 * desktopProperties is ever returned, and only when overrideDesktop is on.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Platform
{
	[ScriptExecution(-9999)]
	public abstract class Switcher<T, U> : SerializedMonoBehaviour where T : class, ISwitcherProperty<U> where U : Component
	{
		private U component = null;

		public bool overrideDesktop;
		[ShowIf("overrideDesktop", true)]
		public T desktopProperties;
		public bool overrideMobile;
		[ShowIf("overrideMobile", true)]
		public T mobileProperties;

		private void Awake()
		{
			component = GetComponent<U>();

			if (component == null)
				return;

			var switcher = GetSwitcher();

			if (switcher == null)
				return;

			switcher.Apply(component);
		}

		private T GetSwitcher()
		{
			if (overrideDesktop)
				return desktopProperties;
			return default(T);
		}
	}
}
