using Mechanicus.Dungeon.Entities.Heroes.HeroesII;
using Mechanicus.Dungeon.Entities.Troops.TroopsII;
using Mechanicus.Dungeon.Entities.UI;
using Mechanicus.Dungeon.Entities.UI.TitleBar.Intents;
using Mechanicus.Managers;
using Mechanicus.Managers.Pools;
using Mechanicus.Utils;
using Mechanicus.Utils.FindObjects;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomCameraPosition : MonoBehaviour
    {
        [SerializeField]
        private Transform destination;

        /// <summary>
        /// Centres the camera each time the object is enabled. It does nothing while the camera
        /// container or the destination is missing.
        /// </summary>
        private void OnEnable()
        {
            if (BattleManager.engine3D.containerCamera == null || destination == null)
            {
                return;
            }
            
            BattleManager.engine3D.containerCamera.CenterTo(destination.position);
        }
    }
}
