/*
 * Deactivates itself on start and, while active, forces its world rotation to 90 degrees about X
 * every frame.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UINoosphereParticles : MonoBehaviour
    {
        void Start()
        {
            gameObject.SetActive(false);
        }

        void Update()
        {
            transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
        }

    }
}
