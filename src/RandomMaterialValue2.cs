/*
 * Writes one random 0 to 1 value to _random on both assigned materials, so the two match.
 */
using UnityEngine;

public class RandomMaterialValue2 : MonoBehaviour
{
    public Material mat1;
    public Material mat2;
    private float rand;
    void Start()
    {
        this.rand = Random.Range(0f, 1f);
        mat1.SetFloat("_random", rand);
        mat2.SetFloat("_random", rand);
    }
}
