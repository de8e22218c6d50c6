/*
 * Binds the switcher to GBufferUtils; its property Apply is empty, so only the base remove flag
 * has any effect.
 */
using Ist;
using ZenveVik.Platform;
using UnityEngine;

namespace ZenveVik.Platform
{
	[ScriptExecution(-9999)]
	public class SwitcherGBufferUtils : Switcher<SwitcherGBufferUtilsProperty, GBufferUtils>
	{
	}

	public class SwitcherGBufferUtilsProperty : SwitcherProperty<GBufferUtils>
	{
		protected override void Apply(GBufferUtils component)
		{
			
		}
	}
}
