/*
 * Bar of three navigation buttons that switches the visible Ark sector window. While enabled, it
 * listens to the static press event that every UIArkMechNavButton raises, so a click on any button
 * runs SelectMenu. SelectMenu clears the three wired buttons and marks the pressed one selected.
 * It then looks up the window type matching that button's sector and displays it through
 * UIArkMechanicus with the glitch flag set. Start hides the object; Initialize shows it only once
 * the save reports that the back-from-tutorial story step has ended.
 */
using System;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechNav : MonoBehaviour, IInitializable
    {
        public enum NAV_SECTOR
        {
            MISSION,
            SHOP,
            TEAM
        }

        public UIArkMechNavButton btnShop;
        public UIArkMechNavButton btnMission;
        public UIArkMechNavButton btnTeam;

        // Use this for initialization
        void Start()
        {
            // Hidden until Initialize or Show activates it.
            gameObject.SetActive(false);
        }

        private void OnEnable()
        {
            UIArkMechNavButton.OnArkMechNavButtonPressed += OnArkMechNavButtonPressed;
        }

        private void OnDisable()
        {
            UIArkMechNavButton.OnArkMechNavButtonPressed -= OnArkMechNavButtonPressed;
        }

        // Update is called once per frame
        private void Update()
        {
        }

        private void OnArkMechNavButtonPressed(UIArkMechNavButton navButton)
        {
            SelectMenu(navButton, true);
        }

        private void SelectMenu(UIArkMechNavButton navButton, bool glitch = false)
        {
            // Clearing all three before selecting leaves navButton as the only selected one among
            // them.
            btnShop.UnSelect();
            btnMission.UnSelect();
            btnTeam.UnSelect();

            navButton.Select();

            IArkMechWindow window = null;

            switch (navButton.navSector)
            {
                case NAV_SECTOR.MISSION:
                    window = UIArkMechanicus.GetWindow<UIArkMechWindowMission>();
                    break;
                case NAV_SECTOR.SHOP:
                    window = UIArkMechanicus.GetWindow<UIArkMechWindowShop>();
                    break;
                case NAV_SECTOR.TEAM:
                    window = UIArkMechanicus.GetWindow<UIArkMechWindowTeam>();
                    break;
                default:
                    // A NAV_SECTOR value with no case here throws instead of silently showing
                    // nothing.
                    throw new ArgumentOutOfRangeException();
            }

            UIArkMechanicus.DisplaySectorUI(window, glitch);
        }

        public void Initialize()
        {
            gameObject.SetActive(SaveManager.Get().dataArk.story.IsBackFromTutorialEnded());
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
