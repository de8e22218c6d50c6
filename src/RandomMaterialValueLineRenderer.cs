/*
 * Sets a random 0 to 1 _random value on this line renderer through a property block.
 */
using UnityEngine;

public class RandomMaterialValueLineRenderer : MonoBehaviour 
{
	private Material mat;
	void Start () 
    {
        MaterialPropertyBlock mpb = new MaterialPropertyBlock();
        mpb.SetFloat("_random", Random.Range(0f, 1f));
        GetComponent<LineRenderer>().SetPropertyBlock(mpb);
    }
}
