using UnityEngine;

public class TestProp : MonoBehaviour
{
	[Range(0,1)]
	public float nooSlider;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Sent every frame to this renderer's own material instance as Nooslider.
		GetComponent<MeshRenderer>().material.SetFloat("Nooslider", nooSlider);	
	}
}
