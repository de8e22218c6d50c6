/*
 * Switcher that sets a PostProcessLayer's antialiasingMode from the serialized antialiasing value,
 * unless the remove flag destroys the layer instead.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace ZenveVik.Platform
{
	[ScriptExecution(-9999)]
	public class SwitcherPostProcessLayer : Switcher<SwitcherPostProcessLayerProperty, PostProcessLayer>
	{
	}

	public class SwitcherPostProcessLayerProperty : SwitcherProperty<PostProcessLayer>
	{
		public PostProcessLayer.Antialiasing antialiasing;

		protected override void Apply(PostProcessLayer component)
		{
			component.antialiasingMode = antialiasing;
		}
	}
}
