/*
 * Binds the switcher to ScreenSpaceReflections; its property Apply is empty, so only the base
 * remove flag has any effect.
 */
using Ist;
using ZenveVik.Platform;
using UnityEngine;

namespace ZenveVik.Platform
{
	[ScriptExecution(-9999)]
	public class SwitcherScreenSpaceReflections : Switcher<SwitcherScreenSpaceReflectionsProperty, ScreenSpaceReflections>
	{
	}

	public class SwitcherScreenSpaceReflectionsProperty : SwitcherProperty<ScreenSpaceReflections>
	{
		protected override void Apply(ScreenSpaceReflections component)
		{
			
		}
	}
}
