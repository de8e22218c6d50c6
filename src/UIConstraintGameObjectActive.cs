/*
 * Valid only when every listed object is active in the hierarchy, which means its parents must be
 * active too. A null or empty list is always valid.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIConstraintGameObjectActive : UIConstraint
{
    [SerializeField]
    private List<GameObject> gameObjects = new List<GameObject>();

    public override bool IsValid()
    {
        if(gameObjects == null || gameObjects.Count == 0) return true;
        foreach(GameObject go in gameObjects)
        {
            if(!go.activeInHierarchy) return false;
        }
        return true;
    }
}
