/*
 * Names the two ways a demo UI element can be used: pressed or slid.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AmplifyBloom
{
	public enum DemoUIElementAction
	{
		Press,
		Slide
	}
} // namespace
