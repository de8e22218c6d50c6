/*
 * Sets up world-space HUD elements for a room. On Prepare it publishes its NodeHUD as the static
 * HUDWorld and registers itself with BattleManager. When a HUD camera exists, it also adds each
 * configured element through UIManager and hands each result's HUDElement to HUDWorld. Initialize
 * and OnDestroy add it to and remove it from the IRoomItems registry. Deactivate removes the
 * stored HUD and clears HUDWorld.
 */
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Config;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDManager : MonoBehaviour, IPreparable, IInitializable, IGroupRoomItemSearchable, IRoomItem
    {
        [SerializeField] private List<HUDElement> uiHuds = new List<HUDElement>();
        
        /// <summary>
        /// Holds the value returned by the most recent AddHud call in Prepare; this is the object
        /// Deactivate removes.
        /// </summary>
        private UIHud uiHud;
        /// <summary>
        /// Static, so all instances share it and the latest Prepare sets it.
        /// </summary>
        public static NodeHUD HUDWorld { get; private set; }

        void IPreparable.Prepare()
        {
            HUDWorld = GetComponent<NodeHUD>();
            BattleManager.HUDManager = this;
            
            var hudCam = HUDWorld.GetCamera();
            
            // Without a camera no element is added, but HUDWorld and BattleManager.HUDManager have
            // already been set.
            if (hudCam == null)
            {
                return;
            }
            
            foreach (var hud in uiHuds)
            {
                uiHud = UIManager.AddHud(HUDWorld.GetContainer(), hud.gameObject, Vector3.zero, hudCam);
                
                // A failed add is skipped, but uiHud still keeps that null result until the next
                // iteration.
                if (uiHud == null)
                {
                    continue;
                }
                
                HUDWorld.AddUiHud(uiHud.GetComponent<HUDElement>());
            }
        }

        void IInitializable.Initialize()
        {
            IRoomItems.Add(this);
        }

        private void OnDestroy()
        {
            IRoomItems.Remove(this);
        }

        void IRoomItem.BeforeActivate()
        {
            
        }

        void IRoomItem.Activate()
        {
          
        }

        void IRoomItem.Deactivate()
        {
            if (uiHud != null)
            {
                UIManager.RemoveHud(HUDWorld.GetContainer(), uiHud.gameObject);
            }
            HUDWorld.Clear();
        }
    }
}
