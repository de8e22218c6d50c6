/*
 * Runs the tabbed tech shop window. Each Open method offers a tutorial story for its tab, closes
 * every panel and blurs every tab, then activates one panel, focuses its tab and shows or hides
 * the shop sector's preview. Init wires the child widgets: hovering a blueprint previews its
 * equipment on the sector, clicks open the matching popup, and troop or ship purchases refresh
 * their buttons. Select opens the window on the weapon tab and refreshes every blueprint, troop
 * entry and ship skill button; Leave closes it. The callbacks exist only after Init has run.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Saves;
using System.Linq;
using I2.Loc;
using ZenveVik.AssetLibrary;
using ZenveVik.Platform;
using Mechanicus.Data.Libraries;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.ArkMechanicus.Entities;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechWindowShop : MonoBehaviour, IArkMechWindow
    {
        public GameObject weaponTech;
        public GameObject supportTech;
        public GameObject troopsTech;
        public GameObject shipTech;
        public GameObject canticles;
        public UIArkMechShopTab tabWeapon;
        public UIArkMechShopTab tabSupport;
        public UIArkMechShopTab tabTroops;
        public UIArkMechShopTab tabShip;
        public UIArkMechShopTab tabCanticles;
        public UIArkMechShopCanticles canticlesTree;
        public UIArkMechShopTechGlobal window;
        public GameObject arcScourgeItem;

        #region Trigger Action
        public void OpenWeapon()
        {
            // Passes this tab's story messages and its story entry from the ark save data; each
            // Open method does the same with its own pair.
            UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubTechWeapons.messages, SaveManager.Get().dataArk.story.tutoHubTechWeapons, null);
            // CloseAll runs first so that, after this call, exactly one panel is active and one
            // tab focused.
            CloseAll();
            weaponTech.SetActive(true);
            tabWeapon.Focus();
            ArkMechSectorShop sector = ArkMechanicusManager.GetSector<ArkMechSectorShop>();
            // Weapon, support and troop tabs show the sector preview; the ship and canticle tabs
            // hide it.
            sector.ShowPreview();
        }
        public void OpenSupport()
        {
            UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubTechBackpack.messages, SaveManager.Get().dataArk.story.tutoHubTechBackpack, null);
            CloseAll();
            supportTech.SetActive(true);
            tabSupport.Focus();
            ArkMechSectorShop sector = ArkMechanicusManager.GetSector<ArkMechSectorShop>();
            sector.ShowPreview();
        }
        public void OpenTroops()
        {
            UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubTechTroops.messages, SaveManager.Get().dataArk.story.tutoHubTechTroops, null);
            CloseAll();
            troopsTech.SetActive(true);
            tabTroops.Focus();
            ArkMechSectorShop sector = ArkMechanicusManager.GetSector<ArkMechSectorShop>();
            sector.ShowPreview();
        }
        public void OpenShip()
        {
            UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubTechShip.messages, SaveManager.Get().dataArk.story.tutoHubTechShip, null);
            CloseAll();
            shipTech.SetActive(true);
            tabShip.Focus();
            ArkMechSectorShop sector = ArkMechanicusManager.GetSector<ArkMechSectorShop>();
            sector.HidePreview();
        }
        public void OpenCanticles()
        {
            UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubTechCanticle.messages, SaveManager.Get().dataArk.story.tutoHubTechCanticle, null);
            CloseAll();
            canticles.SetActive(true);
            tabCanticles.Focus();
            // The canticle tree is refreshed each time its tab opens, while the other panels are
            // refreshed in Select.
            canticlesTree.Refresh();
            ArkMechSectorShop sector = ArkMechanicusManager.GetSector<ArkMechSectorShop>();
            sector.HidePreview();
        }
        #endregion

        #region Internal Action
        /// <summary>
        /// Deactivates all five panels and blurs all five tabs, leaving the Open caller to activate
        /// one.
        /// </summary>
        private void CloseAll()
        {
            weaponTech.SetActive(false);
            supportTech.SetActive(false);
            troopsTech.SetActive(false);
            shipTech.SetActive(false);
            canticles.SetActive(false);

            tabWeapon.Blur();
            tabSupport.Blur();
            tabTroops.Blur();
            tabShip.Blur();
            tabCanticles.Blur();
        }
        #endregion

        #region IArkMechWindow
        void IArkMechWindow.Init()
        {
            // Passing true includes inactive children, so blueprints in hidden tab panels are
            // wired too.
            UIBlueprint[] blueprints = GetComponentsInChildren<UIBlueprint>(true);
            foreach (UIBlueprint c in blueprints)
            {
                c.Initialize();
                c.onPointerEnter = (Blueprint t) => PreviewBlueprint(t);
                c.onPointerExit = () => UnPreviewBlueprint();
                // Every blueprint's click opens the same popup, the first one found among the
                // children.
                c.onClick = GetComponentInChildren<UIArkMechShopBlueprintPopup>(true).Show;
            }
            // The troop entries and ship skills open their own popups; a purchase refreshes them as Select does.
            UIArkMechTechTreeTroop[] treeTroops = GetComponentsInChildren<UIArkMechTechTreeTroop>(true);
            foreach (UIArkMechTechTreeTroop t in treeTroops)
            {
                t.onClicked = GetComponentInChildren<UIArkMechShopTroopPopup>(true).Show;
            }
            // The lambda captures the array found here, so a purchase refreshes exactly the troop
            // entries present during Init.
            GetComponentInChildren<UIArkMechShopTroopPopup>(true).onTroopBought = () => { foreach (UIArkMechTechTreeTroop t in treeTroops) t.Refresh(); };
            UIArkMechShopShipSkillButton[] shipSkills = GetComponentsInChildren<UIArkMechShopShipSkillButton>(true);
            foreach (UIArkMechShopShipSkillButton t in shipSkills)
            {
                t.onClicked = GetComponentInChildren<UIArkMechShopShipPopup>(true).Show;
            }
            GetComponentInChildren<UIArkMechShopShipPopup>(true).onSkillBought = () => { foreach (UIArkMechShopShipSkillButton t in shipSkills) t.Refresh(); };

            IPlatform platform = Platform.Get();
            var data = SaveManager.Get().dataArk;
            // The arc scourge item is shown if the platform reports the DLC or the save data has
            // its blueprint unlocked; otherwise it is hidden.
            if (platform.HasDlc(Mechanicus.Config.DlcConfig.DLC_OMNISSIAH_EDITION) || data.tech.IsBlueprintUnlocked(AssetLibrary.Get<MechanicusLibrary>().arcScourgeBlueprint))
            {
                arcScourgeItem.SetActive(true);
            }
            else
            {
                arcScourgeItem.SetActive(false);
            }
        }
        bool IArkMechWindow.IsEnable()
        {
            // activeInHierarchy is false when this object or any parent is inactive.
            return GetGameObject().activeInHierarchy;
        }
        void IArkMechWindow.Select()
        {
            window.Open();

            // Every Select starts on the weapon tab and runs its tutorial check again.
            OpenWeapon();
            UIBlueprint[] blueprints = GetComponentsInChildren<UIBlueprint>(true);
            foreach (UIBlueprint c in blueprints)
            {
                c.Refresh();
            }

            UIArkMechTechTreeTroop[] treeTroops = GetComponentsInChildren<UIArkMechTechTreeTroop>(true);
            foreach (UIArkMechTechTreeTroop t in treeTroops)
            {
                t.Refresh();
            }

            UIArkMechShopShipSkillButton[] shipSkills = GetComponentsInChildren<UIArkMechShopShipSkillButton>(true);
            foreach (UIArkMechShopShipSkillButton t in shipSkills)
            {
                t.Refresh();
            }
        }
        void IArkMechWindow.Leave()
        {
            window.Close();
        }
        public GameObject GetGameObject()
        {
            return gameObject;
        }
        public IArkMechSector GetSector()
        {
            return ArkMechanicusManager.GetSector<ArkMechSectorShop>();
        }
        #endregion

        #region Tooltips
        /// <summary>
        /// Hovering a blueprint puts its equipment on the shop sector's preview; UnPreviewBlueprint
        /// resets it when the pointer leaves.
        /// </summary>
        private void PreviewBlueprint(Blueprint blueprint)
        {
            ArkMechSectorShop sector = ArkMechanicusManager.GetSector<ArkMechSectorShop>();
            sector.Preview(blueprint.GetEquipment());
        }
        private void UnPreviewBlueprint()
        {
            ArkMechSectorShop sector = ArkMechanicusManager.GetSector<ArkMechSectorShop>();
            sector.ResetPreview();
        }
        #endregion
    }
}
