/*
 * Turns this object to face arkMech after each frame's movement, also in edit mode.
 */
using UnityEngine;

namespace Mechanicus.ArkMechanicus.ArkShip
{
    [ExecuteInEditMode]
    public class ArkMechShipCamera : MonoBehaviour
    {
        public GameObject arkMech;

        void Start()
        {
        }

        void LateUpdate()
        {
            transform.LookAt(arkMech.transform);
        }
    }
}
