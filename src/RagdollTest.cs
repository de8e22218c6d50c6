/*
 * Turns a character into a ragdoll blown apart by an explosion. This happens on Kill, or on a left
 * mouse release when explodeOnClic is set. Three seconds later it fades _Phaseshifting out and
 * back in on every renderer, hands the pose back to the Animator and allows another explosion.
 */
using DG.Tweening;
using Sirenix.Utilities;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RagdollTest : MonoBehaviour
{

    public float explosionForce;
    public Vector3 explosionPosition;
    public float explosionRadius;
    bool canExplode;
    public bool explodeOnClic;

    void Start()
    {
        // Kinematic bodies let the Animator drive the pose until Kill hands them to physics.
        GetComponentsInChildren<Rigidbody>().ForEach((rigidbody) => { rigidbody.isKinematic = true; });

        canExplode = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(explodeOnClic)
        {
            if(Input.GetMouseButtonUp(0))
            {
                Kill();
            }
        }
    }

    public void Kill()
    {
        // canExplode blocks a second explosion until PhaseShift finishes, three seconds later.
        if (canExplode)
        {
            // The Animator is switched off first so it no longer sets the bones that physics will
            // move.
            GetComponent<Animator>().enabled = false;
            GetComponentsInChildren<Rigidbody>().ForEach((rigidbody) => { rigidbody.isKinematic = false; });

            // explosionPosition is a world-space point used as given, not relative to this object.
            GetComponentsInChildren<Rigidbody>().ForEach((rigidbody) => { rigidbody.AddExplosionForce(explosionForce, explosionPosition, explosionRadius); });

            canExplode = false;
            StartCoroutine(PhaseShift());
        }
    }

    IEnumerator PhaseShift()
    {
        yield return new WaitForSeconds(2f);
        // _Phaseshifting is tweened to 0 over one second on each renderer's material instance. The
        // next one-second wait overlaps this fade.
        GetComponentsInChildren<Renderer>().ForEach((renderer) => { renderer.material.DOFloat(0f, "_Phaseshifting", 1f); });
        yield return new WaitForSeconds(1f);
        // The Animator and kinematic bodies are restored while _Phaseshifting tweens back to 1.
        GetComponent<Animator>().enabled = true;
        GetComponentsInChildren<Rigidbody>().ForEach((rigidbody) => { rigidbody.isKinematic = true; });
        GetComponentsInChildren<Renderer>().ForEach((renderer) => { renderer.material.DOFloat(1f, "_Phaseshifting", 1f); });
        canExplode = true;
    }
}
