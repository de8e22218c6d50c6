/*
 * Destroys every object in gameObjectsToDestroy as soon as the component wakes. With test off,
 * each entry goes straight to Destroy. With test on, entries that are null or already destroyed
 * are skipped, since Unity's overloaded null check treats both alike.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Libraries
{
    public class UIDebugAction : MonoBehaviour
    {
        [SerializeField]
        private List<GameObject> gameObjectsToDestroy;
        [SerializeField]
        private bool test;
        private void Awake()
        {
            if (!test)
            {
                foreach (var gameObject in gameObjectsToDestroy)
                {
                    Destroy(gameObject);
                }
            }
            else
            {
                foreach (var gameObject in gameObjectsToDestroy)
                {
                    if (gameObject != null)
                    {
                        Destroy(gameObject);
                    }
                   
                }
            }
        }
    }
}
