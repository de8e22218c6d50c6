/*
 * Valid only when no listed object is active in the hierarchy, and an object made inactive by a
 * parent counts as inactive. A null or empty list is valid.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIConstraintGameObjectDeactive : UIConstraint
{
    [SerializeField]
    private List<GameObject> gameObjects = new List<GameObject>();

    public override bool IsValid()
    {
        if(gameObjects == null || gameObjects.Count == 0) return true;
        foreach(GameObject go in gameObjects)
        {
            if(go.activeInHierarchy) return false;
        }
        return true;
    }
}
