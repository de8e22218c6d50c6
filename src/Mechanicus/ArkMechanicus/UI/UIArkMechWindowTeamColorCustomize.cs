/*
 * Lets the player pick team colours from three presets or from custom swatch buttons, and writes
 * each choice straight into the ark team save. Initialize hooks every swatch button; OnEnable,
 * OnDisable and Initialize all collapse the panel, and OnEnable also reloads the swatches and
 * intensity slider from the save. OnClickCustomize toggles the preset row, OnClickCustom opens the
 * swatch containers, and the slider handler stores intensity.
 */
using Mechanicus.Config;
using Mechanicus.Saves;
using ZenveVik.Interfaces.Triggers;
using UnityEngine;
using UnityEngine.UI;
using Vectrosity;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechWindowTeamColorCustomize : MonoBehaviour, IInitializable
    {
        [SerializeField] private GameObject factionMars;
        [SerializeField] private GameObject factionMetalica;
        [SerializeField] private GameObject factionRyza;
        [SerializeField] private GameObject factionCustom;

        [SerializeField] private Image customPrimaryImage;
        [SerializeField] private Image customSecondaryImage;

        [SerializeField] private UnityEngine.UI.Slider customPrimaryIntensitySlider;

        [SerializeField] private GameObject customPrimaryContainer;
        [SerializeField] private GameObject customSecondaryContainer;

        /// <summary>
        /// True while the faction choices are shown; OnClickCustomize reads it to toggle, and every
        /// reset clears it.
        /// </summary>
        bool opened = false;

        void OnEnable()
        {
            factionMars.SetActive(false);
            factionMetalica.SetActive(false);
            factionRyza.SetActive(false);
            factionCustom.SetActive(false);
            customPrimaryContainer.SetActive(false);
            customSecondaryContainer.SetActive(false);

            // The swatches and slider are reloaded from the save on each enable, not kept from the
            // last visit.
            customPrimaryImage.color = SaveManager.Get().dataArk.team.GetPrimaryColor();
            customSecondaryImage.color = SaveManager.Get().dataArk.team.GetSecondaryColor();
            customPrimaryIntensitySlider.value = SaveManager.Get().dataArk.team.GetPrimaryIntensity();
            opened = false;
        }

        /// <summary>
        /// Disabling collapses every sub-panel as well, so the window reopens closed no matter how
        /// it was left.
        /// </summary>
        void OnDisable()
        {
            factionMars.SetActive(false);
            factionMetalica.SetActive(false);
            factionRyza.SetActive(false);
            factionCustom.SetActive(false);
            customPrimaryContainer.SetActive(false);
            customSecondaryContainer.SetActive(false);
            opened = false;
        }

        void IInitializable.Initialize()
        { 
            factionMars.SetActive(false);
            factionMetalica.SetActive(false);
            factionRyza.SetActive(false);
            factionCustom.SetActive(false);
            customPrimaryContainer.SetActive(false);
            customSecondaryContainer.SetActive(false);
            opened = false;

            // The true argument includes inactive buttons; the containers were just hidden, so
            // without it no swatch would be found.
            foreach (Button btn in customPrimaryContainer.GetComponentsInChildren<Button>(true))
            {
                // Each listener captures its own button, so a click always reads the colour of the
                // button that was pressed.
                Button tmp = btn;
                // Listeners are added on every Initialize call, so calling it twice would apply
                // each click twice.
                btn.onClick.AddListener(delegate
                {
                    // The colour is that of the first Image on the button itself or, if it has
                    // none, on its children.
                    SaveManager.Get().dataArk.team.SetPrimaryColor(tmp.GetComponentInChildren<Image>().color);
                    customPrimaryImage.color = tmp.GetComponentInChildren<Image>().color;
                });
            }
            foreach (Button btn in customSecondaryContainer.GetComponentsInChildren<Button>(true))
            {
                Button tmp = btn;
                btn.onClick.AddListener(delegate
                {
                    SaveManager.Get().dataArk.team.SetSecondaryColor(tmp.GetComponentInChildren<Image>().color);
                    customSecondaryImage.color = tmp.GetComponentInChildren<Image>().color;
                });
            }
        }

        public void OnClickCustomize()
        {
            // The first click opens the four faction choices with the custom swatches closed; the
            // next click closes everything.
            if (!opened)
            {
                factionMars.SetActive(true);
                factionMetalica.SetActive(true);
                factionRyza.SetActive(true);
                factionCustom.SetActive(true);
                customPrimaryContainer.SetActive(false);
                customSecondaryContainer.SetActive(false);

                opened = true;
                return;
            }

            factionMars.SetActive(false);
            factionMetalica.SetActive(false);
            factionRyza.SetActive(false);
            factionCustom.SetActive(false);
            customPrimaryContainer.SetActive(false);
            customSecondaryContainer.SetActive(false);
            opened = false;
        }

        public void OnClickMars()
        {
            customPrimaryContainer.SetActive(false);
            customSecondaryContainer.SetActive(false);

            // Preset values come from GameplayConfig; the swatches are then read back from the
            // save so they show what was stored.
            SaveManager.Get().dataArk.team.SetPrimaryColor(GameplayConfig.marsPrimaryColor);
            SaveManager.Get().dataArk.team.SetPrimaryIntensity(GameplayConfig.marsPrimaryIntensity);
            SaveManager.Get().dataArk.team.SetSecondaryColor(GameplayConfig.marsSecondaryColor);
            customPrimaryImage.color = SaveManager.Get().dataArk.team.GetPrimaryColor();
            customSecondaryImage.color = SaveManager.Get().dataArk.team.GetSecondaryColor();
        }

        public void OnClickMetalica()
        {
            customPrimaryContainer.SetActive(false);
            customSecondaryContainer.SetActive(false);

            // Same steps as the Mars preset, using the metalica values.
            SaveManager.Get().dataArk.team.SetPrimaryColor(GameplayConfig.metalicaPrimaryColor);
            SaveManager.Get().dataArk.team.SetPrimaryIntensity(GameplayConfig.metalicaPrimaryIntensity);
            SaveManager.Get().dataArk.team.SetSecondaryColor(GameplayConfig.metalicaSecondaryColor);
            customPrimaryImage.color = SaveManager.Get().dataArk.team.GetPrimaryColor();
            customSecondaryImage.color = SaveManager.Get().dataArk.team.GetSecondaryColor();
        }

        public void OnClickRyza()
        {
            customPrimaryContainer.SetActive(false);
            customSecondaryContainer.SetActive(false);
            
            // Same steps as the Mars preset, using the ryza values.
            SaveManager.Get().dataArk.team.SetPrimaryColor(GameplayConfig.ryzaPrimaryColor);
            SaveManager.Get().dataArk.team.SetPrimaryIntensity(GameplayConfig.ryzaPrimaryIntensity);
            SaveManager.Get().dataArk.team.SetSecondaryColor(GameplayConfig.ryzaSecondaryColor);
            customPrimaryImage.color = SaveManager.Get().dataArk.team.GetPrimaryColor();
            customSecondaryImage.color = SaveManager.Get().dataArk.team.GetSecondaryColor();
        }

        public void OnClickCustom()
        {
            // Opens both swatch containers without touching opened, so a later OnClickCustomize
            // still toggles from its previous state.
            customPrimaryContainer.SetActive(true);
            customSecondaryContainer.SetActive(true);
        }

        public void OnSliderPrimaryIntensity()
        {
            // Intensity is saved on every slider change; no swatch colour is updated.
            SaveManager.Get().dataArk.team.SetPrimaryIntensity(customPrimaryIntensitySlider.value);
        }
    }
}
