/*
 * While enabled, repeatedly waits, plays the optional sound and both particle systems, then loops.
 * The delay is drawn once in OnEnable and reused by every loop, so it changes only on re-enable;
 * OnDisable stops the loop.
 */
using FMODUnity;
using Sirenix.OdinInspector;
using System.Collections;
using UnityEngine;

public class SmokeBurst : MonoBehaviour
{
	public ParticleSystem part1Sys;
	public ParticleSystem part2Sys;

	public float waitMin = 3;
	public float waitMax = 10;

	private WaitForSeconds waitSeconds;

	[SerializeField]
	[DrawWithUnity]
	[EventRef]
	private string sfx;

	private void OnEnable()
	{
		waitSeconds = new WaitForSeconds(Random.Range(waitMin, waitMax));
		StartCoroutine(Wait());
	}

	private IEnumerator Wait()
	{
		yield return waitSeconds;

		// An empty event path skips the sound but the particles still play.
		if (sfx != string.Empty)
		{
			FmodExtensions.SafePlayOneShotAttached(gameObject, sfx);
		}
		part1Sys.Play();
		part2Sys.Play();
		StartCoroutine(Wait());
	}

	private void OnDisable()
	{
		StopAllCoroutines();
	}
}
