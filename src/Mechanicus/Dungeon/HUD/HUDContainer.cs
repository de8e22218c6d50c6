/*
 * Init instantiates each listed HUD prefab under this container at its local origin. Every call
 * adds a new set of instances.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDContainer : MonoBehaviour
    {
        [SerializeField]
        List<HUDElement> huds = new List<HUDElement>();

        public void Init()
        {
            foreach (var hudsPrefab in huds)
            {
                HUDElement hud = Instantiate(hudsPrefab, transform);
                hud.transform.localPosition = Vector3.zero;
            }
        }
    }
}
