/*
 * Settings enums for bloom and lens flares: tweak mode, HDR mode, screen blend mode with explicit
 * values, and flare style.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
	public enum TweakMode34 {
		Basic,
		Complex,
	}
	
	public enum HDRBloomMode {
		Auto,
		On,
		Off,
	}
	
	public enum BloomScreenBlendMode {
		Screen = 0,
		Add = 1,
	}
	
	public enum LensflareStyle34 {
		Ghosting,
		Anamorphic,
		Combined,
	}
}
