/*
 * While enabled, fires the "go" animator trigger at random intervals. Wait sleeps, sets the
 * trigger and starts itself again. RepairFX plays the sound event and the particle system.
 */
using FMODUnity;
using Sirenix.OdinInspector;
using System.Collections;
using UnityEngine;

public class ServoskullRepairFX : MonoBehaviour
{
	public ParticleSystem partSys;

	public float waitMin = 3;
	public float waitMax = 10;

	private Animator anim;

	private float waitOffset;

	[SerializeField]
	[DrawWithUnity]
	[EventRef]
	private string sfx;

	private void OnEnable()
	{
		waitOffset = waitMin;
		anim = GetComponent<Animator>();
		StartCoroutine(Wait());
	}

	private void RepairFX()
	{
		FmodExtensions.SafePlayOneShotAttached(gameObject, sfx);
		partSys.Play();
	}

	private IEnumerator Wait()
	{
		// The offset shortens the first wait only: with 3 and 10, the first delay falls between 0
		// and 7 seconds, later ones between 3 and 10.
		yield return new WaitForSeconds(Random.Range(waitMin, waitMax) - waitOffset);

		anim.SetTrigger("go");
		waitOffset = 0;
		StartCoroutine(Wait());
	}
}
