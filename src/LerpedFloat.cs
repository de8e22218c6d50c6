using System;
using UnityEngine;

/// <summary>
/// Utility class to interpolate from float A to B, using a lerp time. 
/// </summary>
[Serializable]
public class LerpedFloat
{
	/*
	 *	ENUMS
	 */
	#region Enums

	public enum INTERPOLATION_TYPE
	{
		LINEAR,			// x
		EASE_IN,		// 1 - cos(x * PI * 0.5)
		EASE_OUT,		// sin(x * PI * 0.5)
		QUAD,			// x * x
		SMOOTH_STEP,	// x * x * (3 - 2 * x)
		SMOOTHER_STEP	// x * x * x * (x * (6 * x - 15) + 10)
	}

	#endregion

	/*
	 *	ATTRIBUTES
	 */
	#region Attributes

	[SerializeField] float _currentValue;		// CURRENT FLOAT VALUE HAVING INTERPOLATED OVER TIME
	[SerializeField] float _startValue;			// START FLOAT VALUE
	[SerializeField] float _endValue = 1;		// END FLOAT VALUE
	[SerializeField] float _lerpTime = 1;		// TOTAL LERP TIME
	[SerializeField] INTERPOLATION_TYPE _type;	// INTERPOLATION TYPE USED TO LERP

	/// <summary>
	/// Not serialized, so it starts at zero after loading and is reset by RestartLerp.
	/// </summary>
	float _currentLerpTime;                     // NEEDED LERP TIME TO REACH THE CURRENT VALUE
	#endregion

	/*
	 *	CONSTRUCTOR
	 */
	#region Constructor

	public LerpedFloat( float startValue = 0, float endValue = 1, float lerpTime = 1, INTERPOLATION_TYPE interpolationType = INTERPOLATION_TYPE.LINEAR)
	{
		// When startValue equals the field's initial end value of 1, the StartValue setter would
		// reject it, so the end is assigned first to keep start and end distinct.
		if(startValue == _endValue) _endValue = endValue;
		StartValue = startValue;
		EndValue   = endValue;
		LerpTime   = lerpTime;
		Type       = interpolationType;
	}

	#endregion

	/*
	 *	PROPERTIES
	 */
	#region Properties

	/// <summary>
	/// Get the current float value
	/// </summary>
	public float CurrentValue
	{
		get { return _currentValue; }
	}

	/// <summary>
	/// Gets or sets the initial float value
	/// </summary>
	public float StartValue
	{
		get { return _startValue; }
		set
		{
			if(value != _endValue) _startValue = value;
			else Debug.LogError("LerpedFloat : Tring to assing an interpolation start equal to the end value");
		}
	}

	/// <summary>
	/// Gets or sets the final float value
	/// </summary>
	public float EndValue
	{
		get { return _endValue; }
		set
		{
			if(value != _startValue) _endValue = value;
			else Debug.LogError("LerpedFloat : Tring to assing an interpolation end value equal to the start value");
		}
	}

	/// <summary>
	/// Gets or sets the TOTAL LERP TIME to lerp between start and end values
	/// </summary>
	public float LerpTime
	{
		get { return _lerpTime; }
		set
		{
			if(value > 0) _lerpTime = value;
			else Debug.LogError("LerpedFloat : Interpolation time must be positive");
		}
	}

	/// <summary>
	/// Gets or sets the kind of interpolation. Default lineaer interpolation.
	/// </summary>
	public INTERPOLATION_TYPE Type
	{
		get { return _type; }
		set { _type = value; }
	}

	/// <summary>
	/// Gets the interpolation completion from 0 to 1 where 1 is equal to CurrentValue = EndValue
	/// These value is computed only with Lineal formula, regardless the CurrentValue, as here: f(x){ f(0) = 0; f(1) = 1; f(x) = ax + b} 
	/// </summary>
	public float Completion
	{
		// Linear in value, not in time. With start 2, end 6 and current 3 it gives 0.25, even
		// under EASE_IN. The setters and lerp methods keep start and end unequal, so the divisor
		// is not zero.
		get { return (_currentValue - _startValue) / (_endValue - _startValue); }
	}

	/// <summary>
	/// Gets the interpolation current value has reach EndValue
	/// </summary>
	public bool IsFinished
	{
		// Exact equality works because the clamped update passes t = 1 to Mathf.Lerp, which
		// returns the end value itself.
		get { return _currentValue == _endValue; }
	}

	#endregion

	/*
	 *	METHODS
	 */
	#region Methods

	/// <summary>
	/// Updates the current value to the new value, with the progress done over time
	/// </summary>
	/// <param name="DeltaTime">Delta time to updateme</param>
	/// <returns>The new current value</returns>
	public float UpdateCurrentValue(float DeltaTime)
	{
		// Apply current lerp time
		_currentLerpTime += DeltaTime;
		// Clamping holds the fraction at 1 once time runs out, so further updates keep returning
		// the end value.
		if(_currentLerpTime > _lerpTime) _currentLerpTime = _lerpTime;
		// Fraction of time elapsed in 0..1. Elapsed 0.5 of 2 gives 0.25, and SMOOTH_STEP maps that
		// to 0.0625 * 2.5 = 0.15625.
		float lerpTime = _currentLerpTime / _lerpTime;

		// LERP CURRENT VALUE BY INTERPOLATION TYPE
		switch(_type)
		{
			// EASE IN: SLOW AT START, FAST AT END
			case INTERPOLATION_TYPE.EASE_IN:
				// Each curve below maps 0 to 0 and 1 to 1, so every type starts and ends on the
				// exact values.
				lerpTime = 1 - Mathf.Cos(lerpTime * Mathf.PI * 0.5f);
				break;

			// EASE OUT: FAST AT START, SLOW AT END
			case INTERPOLATION_TYPE.EASE_OUT:
				lerpTime = Mathf.Sin(lerpTime * Mathf.PI * 0.5f);
				break;
	
			// QUAD FUNCTION
			case INTERPOLATION_TYPE.QUAD:
				lerpTime *= lerpTime;							// y = x^2
				break;

			//SMOOTH STEP: SLOW - FAST - SLOW
			case INTERPOLATION_TYPE.SMOOTH_STEP:
				lerpTime = lerpTime * lerpTime * (3 - 2 * lerpTime);
				break;

			//SMOOTHER STEP: SLOW - FAST - SLOW
			case INTERPOLATION_TYPE.SMOOTHER_STEP:
				lerpTime = lerpTime * lerpTime * lerpTime *
								(lerpTime * (6 * lerpTime - 15) + 10);
				break;
		}

		_currentValue = Mathf.Lerp(_startValue, _endValue, lerpTime);

		return _currentValue;
	}

	/// <summary>
	/// Restart interpolation
	/// </summary>
	public void RestartLerp()
	{
		_currentLerpTime	= 0;
		_currentValue		= _startValue;
	}

	/// <summary>
	/// Ends the interpolation now
	/// </summary>
	public void EndLerp()
	{
		// Setting the elapsed time to the full time keeps later updates at the end value.
		_currentLerpTime	= _lerpTime;
		_currentValue		= _endValue;
	}

	/// <summary>
	/// Inverts the lerp start and end value and restart the lerp
	/// </summary>
	public void InvertLerp()
	{
		float aux	= _startValue;
		_startValue = _endValue;
		_endValue	= aux;
		RestartLerp();
	}

	/// <summary>
	/// Starts a new lerp from the current value to a new end value
	/// </summary>
	/// <param name="newEndValue"></param>
	/// <returns>True if new lerp starts, false if not</returns>
	public bool StartNewLerpFromCurrentValue(float newEndValue)
	{
		// Returns false when the new end equals the current value, because a zero-length lerp
		// would make start equal end.
		if(newEndValue == _currentValue)
		{
			if(newEndValue == _startValue) _startValue = _endValue;
			_endValue = newEndValue;
			EndLerp();
			Debug.LogError("LerpedFloat : Tring to assing an interpolation end value equal to the current value");
			return false;
		}

		_endValue	= newEndValue;
		_startValue = _currentValue;

		RestartLerp();
		return true;
	}

	#endregion
}
