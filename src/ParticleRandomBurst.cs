/*
 * Plays this object's particle system at random times while enabled. The first burst comes within
 * 0 to waitMax seconds, and later ones every waitMin to waitMax seconds.
 */
using System.Collections;
using UnityEngine;

public class ParticleRandomBurst : MonoBehaviour
{
    private ParticleSystem part1Sys;
    private WaitForSeconds waitSeconds;
    public float waitMin = 3f;
    public float waitMax = 10f;
    private void OnEnable()
    {
        this.part1Sys = GetComponent<ParticleSystem>();
        this.waitSeconds = new WaitForSeconds(Random.Range(0f, this.waitMax));
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return this.waitSeconds;
        this.part1Sys.Play();
        this.waitSeconds = new WaitForSeconds(Random.Range(this.waitMin, this.waitMax));
        // Each burst starts a fresh coroutine instead of looping. StopAllCoroutines in OnDisable
        // ends the chain.
        StartCoroutine(Wait());
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }
}
