/*
 * Feeds a material's _Rotation with a lagging, overshooting version of this object's tilt.
 */
using UnityEngine;

public class LiquidShader : MonoBehaviour {

     Material fluid;
	 Vector3 rot;
	 Vector3 blend;
	 Vector3 a;
	 Vector3 a2;
     Vector3 output;
	// Use this for initialization
	void Start () 
    {
        fluid = GetComponent<Renderer>().material;
	}
	
	// Update is called once per frame
	void Update () 
    {
        rot = transform.rotation.eulerAngles;
        // Wrapping x and z into -180 to 180 keeps small tilts either way near zero. y stays in 0
        // to 360.
        if (rot.x >= 180f)
        {
            rot.x = rot.x - 360;
        }
        if (rot.z >= 180f)
        {
            rot.z = rot.z - 360;
        }

        // blend moves 20% toward rot each frame. a2 accumulates the lag, and output subtracts it.
        // Dividing by 90 maps 90 degrees to 1.
        blend = blend / 5f * 4f + rot / 5f;

        a = rot - blend;

        a2 = a2 / 5f * 4f + a * 5;
        output = rot - a2 / 5;
        fluid.SetVector("_Rotation", output / 90);
	}
}
