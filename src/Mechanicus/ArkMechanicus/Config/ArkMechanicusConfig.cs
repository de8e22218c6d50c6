/*
 * Static access to ark-wide values kept in the save data: the owned resource amount and a story
 * countdown. Setters write through SaveManager and raise change events, and ForceRefresh sends
 * both current values to listeners again.
 */
using Mechanicus.Saves;
using UnityEngine;
using System;
using Mechanicus.ArkMechanicus.Entities;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;

namespace Mechanicus.ArkMechanicus.Config
{
    public static class ArkMechanicusConfig
    {
        public static int ResourceDataOwned
        {
            get => SaveManager.Get().dataArk.resources.data;
            set
            {
                // A Clamp with a lower bound of zero keeps the saved amount from going negative.
                SaveManager.Get().dataArk.resources.data = Mathf.Clamp(value, 0, value);
                OnResourceDataValueChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// Only raises the change event, so listeners can show a value without it being saved.
        /// </summary>
        public static int PreviewResourceDataOwned { set => OnResourceDataValueChanged?.Invoke(value); }

        public static event Action<int> OnResourceDataValueChanged;

        public static int OverallNecronCountdown
        {
            get => SaveManager.Get().dataArk.story.OverallNecronCountdown;
            set
            {
                // Kept between 0 and 100, so setting 130 stores and reports 100.
                value = Mathf.Clamp(value, 0, 100);
                SaveManager.Get().dataArk.story.OverallNecronCountdown = value;
                OnCountdownValueChanged?.Invoke((float)SaveManager.Get().dataArk.story.OverallNecronCountdown);
            }
        }

        public static event Action<float> OnCountdownValueChanged;

        public static void ForceRefresh()
        {
            OnCountdownValueChanged?.Invoke((float)SaveManager.Get().dataArk.story.OverallNecronCountdown);
            OnResourceDataValueChanged?.Invoke(SaveManager.Get().dataArk.resources.data);
        }

        /// <summary>
        /// True when owned resources cover the XP that the library's table requires for the
        /// techpriest's current level.
        /// </summary>
        public static bool CanLevelUp(TechpriestData techpriestData) => ResourceDataOwned >= AssetLibrary.Get<MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(techpriestData.level);
    }
}
