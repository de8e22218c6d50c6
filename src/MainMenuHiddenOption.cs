/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class MainMenuHiddenOption : MonoBehaviour 
{

    
	void Start ()
    {
        
	}
	
	void Update ()
    {
        
	}
}
