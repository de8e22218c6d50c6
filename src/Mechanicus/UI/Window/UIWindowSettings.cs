/*
 * Settings window that loads its sliders and toggles from GameConfigSettings and writes each
 * change straight back to it. Resolution works differently: it is picked by index in a list built
 * from Screen.resolutions plus the saved value, and is stored only when Apply is pressed, which
 * then calls ApplySettings. Setup must run before the window is used. It rebinds every listener,
 * loads the current values, builds the resolution list and picks camera key labels for the
 * keyboard layout. The close button only reports to the callback given to Setup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using I2.Loc;
using Mechanicus.Config;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.UI.Window {
    public class UIWindowSettings : UIWindow {
        [SerializeField]
        private Slider sliderMasterVolume;

        [SerializeField]
        private Slider sliderMusicVolume;

        [SerializeField]
        private Slider sliderSoundEffectVolume;

        [SerializeField]
        private TMPro.TextMeshProUGUI txtResolution;

        [SerializeField]
        private GameObject btnPrevResolution;

        [SerializeField]
        private GameObject btnNextResolution;

        /// <summary>
        /// Position of the displayed entry in resolutions. Setup places it on the saved resolution.
        /// </summary>
        private int resolutionIndex;

        [SerializeField]
        private Toggle toggleFullscreen;

        [SerializeField]
        private Toggle toggleVsync;

        [SerializeField]
        private Toggle toggleAntialiasing;

        [SerializeField]
        private Toggle toggleAmbiantOcclusion;

        [SerializeField]
        private Toggle toggleBloom;

        [SerializeField]
        private Toggle toggleMotionBlur;

        [SerializeField]
        private Toggle toggleReflections;

        [SerializeField]
        private TMPro.TextMeshProUGUI txtPanCamera;

        [SerializeField]
        private TMPro.TextMeshProUGUI txtSpinCamera;

        private List<Resolution> resolutions = new List<Resolution>();

        private Action onClose;

        public void Setup(Action onClose)
        {
            this.onClose = onClose;

            // Audio
            sliderMasterVolume.onValueChanged.RemoveAllListeners();
            // Listeners are cleared first, so repeated Setup calls do not stack handlers. The
            // listener is added before the value is set, so a changed value raises it and writes
            // the loaded value straight back.
            sliderMasterVolume.onValueChanged.AddListener(VolumeMasterChange);
            sliderMasterVolume.value = GameConfigSettings.VolumeMaster;

            sliderMusicVolume.onValueChanged.RemoveAllListeners();
            sliderMusicVolume.onValueChanged.AddListener(VolumeMusicChange);
            sliderMusicVolume.value = GameConfigSettings.VolumeMusic;

            sliderSoundEffectVolume.onValueChanged.RemoveAllListeners();
            sliderSoundEffectVolume.onValueChanged.AddListener(VolumeSfxChange);
            sliderSoundEffectVolume.value = GameConfigSettings.VolumeSfx;

            // Graphics
            Resolution current = GameConfigSettings.Resolution;
            // Rebuilt on every Setup from the resolutions the screen reports.
            resolutions = new List<Resolution>();
            if (Screen.resolutions != null) { resolutions.AddRange(Screen.resolutions.ToList()); }
            resolutionIndex = -1;
            foreach (Resolution resolution in resolutions) {
                // Matches the saved resolution on width, height and refresh rate. resolutionIndex
                // stays -1 when nothing matches.
                if (resolution.width == current.width && resolution.height == current.height && resolution.refreshRate == current.refreshRate) {
                    resolutionIndex = resolutions.IndexOf(resolution);
                    break;
                }
            }

            // A saved resolution the screen does not list is appended and selected, so it is still
            // shown and reachable. For example, with 4 listed modes and no match it becomes index
            // 4. From here on the list holds at least one entry.
            if (resolutionIndex == -1) {
                resolutions.Add(current);
                resolutionIndex = resolutions.Count - 1;
            }

            RefreshResolution();

            toggleFullscreen.onValueChanged.RemoveAllListeners();
            toggleFullscreen.onValueChanged.AddListener(FullscreenChange);
            toggleFullscreen.isOn = GameConfigSettings.Fullscreen;

            toggleVsync.onValueChanged.RemoveAllListeners();
            toggleVsync.onValueChanged.AddListener(VsyncChange);
            toggleVsync.isOn = GameConfigSettings.Vsync;

            toggleAntialiasing.onValueChanged.RemoveAllListeners();
            toggleAntialiasing.onValueChanged.AddListener(AntialiasingChange);
            toggleAntialiasing.isOn = GameConfigSettings.Antialiasing;

            toggleAmbiantOcclusion.onValueChanged.RemoveAllListeners();
            toggleAmbiantOcclusion.onValueChanged.AddListener(AmbiantOcclusionChange);
            toggleAmbiantOcclusion.isOn = GameConfigSettings.AmbiantOcclusion;

            toggleBloom.onValueChanged.RemoveAllListeners();
            toggleBloom.onValueChanged.AddListener(BloomChange);
            toggleBloom.isOn = GameConfigSettings.Bloom;

            toggleMotionBlur.onValueChanged.RemoveAllListeners();
            toggleMotionBlur.onValueChanged.AddListener(MotionBlurChange);
            toggleMotionBlur.isOn = GameConfigSettings.MotionBlur;

            toggleReflections.onValueChanged.RemoveAllListeners();
            toggleReflections.onValueChanged.AddListener(ReflectionsChange);
            toggleReflections.isOn = GameConfigSettings.Reflections;

            // KEYBOARD
            if (ApplicationExtensions.IsAzerty()) {
                // Labels follow the layout IsAzerty reports, and the arrow-keys text comes from
                // the localization table.
                txtPanCamera.text = "Z , Q , S , D / " + ScriptLocalization.Game.WindowSettingsKBArrowkeys;
                txtSpinCamera.text = "A , E";
            } else {
                txtPanCamera.text = "W , A , S , D / " + ScriptLocalization.Game.WindowSettingsKBArrowkeys;
                txtSpinCamera.text = "Q , E";
            }
        }

        private void VolumeMasterChange(float value) { GameConfigSettings.VolumeMaster = value; }
        private void VolumeMusicChange(float value) { GameConfigSettings.VolumeMusic = value; }
        private void VolumeSfxChange(float value) { GameConfigSettings.VolumeSfx = value; }
        private void FullscreenChange(bool value) { GameConfigSettings.Fullscreen = value; }
        private void VsyncChange(bool value) { GameConfigSettings.Vsync = value; }
        private void AntialiasingChange(bool value) { GameConfigSettings.Antialiasing = value; }
        private void AmbiantOcclusionChange(bool value) { GameConfigSettings.AmbiantOcclusion = value; }
        private void BloomChange(bool value) { GameConfigSettings.Bloom = value; }
        private void MotionBlurChange(bool value) { GameConfigSettings.MotionBlur = value; }
        private void ReflectionsChange(bool value) { GameConfigSettings.Reflections = value; }

        /// <summary>
        /// Hides the arrow that would move past either end: Prev at index 0, Next at the last
        /// index. The empty branch shows the screen's current size and is reached only while the
        /// list is still empty, as before the first Setup.
        /// </summary>
        private void RefreshResolution()
        {
            if (resolutions.Count == 0) {
                btnPrevResolution.SetActive(false);
                btnNextResolution.SetActive(false);
                txtResolution.text = $"{Screen.currentResolution.width} x {Screen.currentResolution.height}";
            } else {
                if (resolutionIndex == 0) {
                    btnPrevResolution.SetActive(false);
                    btnNextResolution.SetActive(true);
                } else if ((resolutionIndex == resolutions.Count - 1)) {
                    btnPrevResolution.SetActive(true);
                    btnNextResolution.SetActive(false);
                } else {
                    btnPrevResolution.SetActive(true);
                    btnNextResolution.SetActive(true);
                }

                Resolution resolution = resolutions[resolutionIndex];
                txtResolution.text = $"{resolution.width} x {resolution.height} {resolution.refreshRate}Hz";
            }
        }

        public void BtnResolutionPrev()
        {
            resolutionIndex--;
            // Clamped, so pressing Prev at the first entry stays at 0.
            if (resolutionIndex < 0) { resolutionIndex = 0; }

            RefreshResolution();
        }

        public void BtnResolutionNext()
        {
            resolutionIndex++;
            // Clamped to the last entry. On an empty list this gives -1, but RefreshResolution
            // then takes its empty branch and never indexes the list.
            if (resolutionIndex >= resolutions.Count) { resolutionIndex = resolutions.Count - 1; }

            RefreshResolution();
        }

        /// <summary>
        /// No extra open or close behaviour. BeforeClose ends at once, so UIWindow.Close hides the
        /// window immediately.
        /// </summary>
        protected override void BeforeOpen() { }
        protected override void AfterOpen() { }
        protected override IEnumerator BeforeClose() { yield break; }
        protected override void AfterClose() { }

        /// <summary>
        /// Invokes only the callback given to Setup, which is separate from UIWindow.onClose. The
        /// window itself is not closed here.
        /// </summary>
        public void BtnClose()
        {
            onClose?.Invoke();
        }

        public void BtnApply()
        {
            // Only the resolution waits for Apply. The other controls already wrote
            // GameConfigSettings when they changed.
            if (resolutions.Count != 0) { GameConfigSettings.Resolution = resolutions[resolutionIndex]; }
            GameConfigSettings.ApplySettings();
        }
    }
}
