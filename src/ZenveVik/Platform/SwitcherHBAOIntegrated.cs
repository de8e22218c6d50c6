/*
 * Binds the switcher to HBAO_Integrated; its property Apply is empty, so only the base remove flag
 * has any effect.
 */
using ZenveVik.Platform;
using UnityEngine;

namespace ZenveVik.Platform
{
	[ScriptExecution(-9999)]
	public class SwitcherHBAOIntegrated : Switcher<SwitcherHBAOIntegratedProperty, HBAO_Integrated>
	{
	}

	public class SwitcherHBAOIntegratedProperty : SwitcherProperty<HBAO_Integrated>
	{
		protected override void Apply(HBAO_Integrated component)
		{
			
		}
	}
}
