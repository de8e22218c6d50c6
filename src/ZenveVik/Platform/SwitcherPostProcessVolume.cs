/*
 * Switcher that gives a PostProcessVolume the serialized postProcess profile in place of its
 * current one.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace ZenveVik.Platform
{
	[ScriptExecution(-9999)]
	public class SwitcherPostProcessVolume : Switcher<SwitcherPostProcessVolumeProperty, PostProcessVolume>
	{
	}

	public class SwitcherPostProcessVolumeProperty : SwitcherProperty<PostProcessVolume>
	{
		public PostProcessProfile postProcess;

		protected override void Apply(PostProcessVolume component)
		{
			// The volume's current profile object is destroyed first; postProcess itself is
			// assigned, not copied.
			if (component.profile != null)
				UnityEngine.Object.Destroy(component.profile);

			component.profile = postProcess;
		}
	}
}
