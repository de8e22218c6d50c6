/*
 * Each frame, copies the main camera's rotation onto this object, if a main camera exists.
 */
using UnityEngine;

public class LightFollowMainCamera : MonoBehaviour {
	void Start () 
    {
	}
	void Update () 
    {
        if(Camera.main == null)
        {
            return;
        }
        transform.rotation = Camera.main.transform.rotation ;
    }
}
