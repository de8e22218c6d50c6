/*
 * Sets the global shadow distance while enabled and resets it to a fixed 40 when disabled, not to
 * the earlier value.
 */
using UnityEngine;

public class ShadowQualityEdit : MonoBehaviour
{
	public float shadowDistance;
	private float shadowDistanceDefault = 40f;
	
	private void OnEnable()
	{
		QualitySettings.shadowDistance = shadowDistance;
	}

	private void OnDisable()
    {
		QualitySettings.shadowDistance = shadowDistanceDefault;
	}
}
