/*
 * Binds the switcher to AmplifyBloomEffect; its property Apply is empty, so only the base remove
 * flag has any effect.
 */
using AmplifyBloom;
using UnityEngine;

namespace ZenveVik.Platform
{
	[ScriptExecution(-9999)]
	public class SwitcherAmplifyBloomEffect : Switcher<SwitcherAmplifyBloomEffectProperty, AmplifyBloomEffect>
	{
	}

	public class SwitcherAmplifyBloomEffectProperty : SwitcherProperty<AmplifyBloomEffect>
	{
		protected override void Apply(AmplifyBloomEffect component)
		{
			
		}
	}
}
