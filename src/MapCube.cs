/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;
using Mechanicus;
using Mechanicus.Dungeon.Entities;

public class MapCube : MonoBehaviour 
{


	void Start () 
    {
        
	}
	
	void Update () 
    {
        
	}
}
