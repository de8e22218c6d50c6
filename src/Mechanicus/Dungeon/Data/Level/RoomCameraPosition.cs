/*
 * Each time it is enabled, centers the battle camera container on the destination transform; it
 * does nothing while the camera container or the destination is unassigned.
 */
using Mechanicus.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomCameraPosition : MonoBehaviour
    {
        [SerializeField]
        private Transform destination;

        private void OnEnable()
        {
            if (BattleManager.engine3D.containerCamera == null || destination == null)
            {
                return;
            }
            
            BattleManager.engine3D.containerCamera.CenterTo(destination.position, 0, 0);
        }
    }
}
