/*
 * Cycles a shooting demo through a list of targets. Start tweens the target marker to the next
 * target, and Space can fire only after that tween finishes. Firing kills the current target's
 * ragdoll and starts two coroutines: a one-second barrel-and-beam effect that then picks the next
 * target, and a 0.4-second hit effect placed at the target. canShoot is the shared gate; it is
 * cleared on firing and while the marker moves, and it is set only by the tween's completion
 * callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;

public class AimIKTest : MonoBehaviour
{
    public ParticleSystem particleBarrel;
    public ParticleSystem particleBeam;
    public ParticleSystem particleHit;

    public GameObject aimHandler;
    public GameObject targetHandler;

    public List<GameObject> targets = new List<GameObject>();

    /// <summary>
    /// Starts at 0, but PickNextTarget increments before use, so the first target aimed at is
    /// element 1 (or element 0 when the list has one entry).
    /// </summary>
    int index = 0;
    bool canShoot;

    void Start()
    {
        PickNextTarget();
    }

    void Update()
    {
        if(canShoot && Input.GetKeyUp(KeyCode.Space))
        {
            canShoot = false;
            targets[index].GetComponentInParent<RagdollTest>().Kill();
            StartCoroutine(Shot());
            StartCoroutine(Impact());
        }
    }

    IEnumerator Shot()
    {       
        GetComponent<Animator>().SetTrigger("Shoot");

        particleBarrel.gameObject.SetActive(true);
        particleBarrel.Play();

        particleBeam.gameObject.SetActive(true);
        particleBeam.Play();

        yield return new WaitForSeconds(1f);

        particleBarrel.Stop();
        particleBarrel.gameObject.SetActive(false);

        particleBeam.Stop();
        particleBeam.gameObject.SetActive(false);

        PickNextTarget();        
    }

    IEnumerator Impact()
    {
        // Reads index before Shot advances it, which happens a second later, so the hit effect
        // lands on the target that was just killed.
        GameObject target = targets[index];

        particleHit.transform.position = target.transform.position;
        particleHit.gameObject.SetActive(true);
        particleHit.Play();

        yield return new WaitForSeconds(0.4f);

        particleHit.Stop();
        particleHit.gameObject.SetActive(false);
    }

    void PickNextTarget()
    {
        index++;

        if(index >= targets.Count)
            index = 0;

        GameObject target = targets[index];     
        canShoot = false;
        
        targetHandler.transform.DOMove(target.transform.position, 0.5f)
            .OnComplete(() => canShoot = true);
    }
}
