using System;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Serialization;
using UnityEngine.SceneManagement;

#if UNITY_EDITOR
using UnityEditor;
using UnityEditor.SceneManagement;
#endif

namespace AmplifyBloom
{
	public enum ApertureShape
	{
		Square,
		Hexagon,
		Octagon
	}

	// Trafeoff flag
	public enum UpscaleQualityEnum
	{
		Realistic,
		Natural
	}

	// Glare library enums
	public enum StarLibType
	{
		Cross,
		Cross_Filter,
		Snow_Cross,
		Vertical,
		Sunny_Cross
	}

	// Glare library enums
	public enum GlareLibType
	{
		CheapLens,
		CrossScreen,
		CrossScreenSpectral,
		SnowCross,
		SnowCrossSpectral,
		SunnyCross,
		SunnyCrossSpectral,
		VerticalSlits,
		HorizontalSlits,
		Custom
	}

	// Debug options
	public enum DebugToScreenEnum
	{
		None,
		Bloom,
		MainThreshold,
		FeaturesThreshold,
		TemporalFilter,
		BokehFilter,
		LensFlare,
		LensGlare,
		LensDirt,
		LensStarburst
	}

	public enum PrecisionModes
	{
		Low,
		High
	}

	public enum MainThresholdSizeEnum
	{
		Full,
		Half,
		Quarter
	}

	internal interface IAmplifyItem
	{
		void Destroy();
	}
} // namespace
