/*
 * Sets a random 0 to 1 _random value on this renderer through a property block, not through its
 * material.
 */
using UnityEngine;

public class RandomMaterialValue : MonoBehaviour 
{
	private Material mat;
	void Start () 
    {
        MaterialPropertyBlock mpb = new MaterialPropertyBlock();
        mpb.SetFloat("_random", Random.Range(0f, 1f));
        GetComponent<Renderer>().SetPropertyBlock(mpb);
    		
	}
}
