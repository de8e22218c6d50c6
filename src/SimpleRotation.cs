/*
 * Turns this object about its parent's up axis at angularVelocity degrees per second.
 */
using UnityEngine;

public class SimpleRotation : MonoBehaviour 
{
    public float angularVelocity = 10;
	void Update () 
    {
        transform.localRotation = Quaternion.AngleAxis(angularVelocity * Time.deltaTime, Vector3.up) * transform.localRotation;
    }
}
