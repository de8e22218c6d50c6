/*
 * Gives each object's own material instance a random _random value between -0.03 and 0.03.
 */
using UnityEngine;

public class Flag : MonoBehaviour 
{
    Material matdrapeau;
	void Start () 
    {
        matdrapeau = GetComponent<Renderer>().material;
        matdrapeau.SetFloat("_random", Random.Range(-0.03f, 0.03f));
	}
}
