/*
 * Shows one campaign sector from its config and the saved story. A locked sector is darkened and
 * its name hidden. An unlocked sector whose mission is available shows the boss portrait, and one
 * whose mission isn't yet available shows the awakening-in-progress text. The death marker appears
 * when the mission is done.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static Mechanicus.Data.Missions.MissionData;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechCampaignSector : MonoBehaviour
    {
        [SerializeField] private Mission mission;
        [SerializeField] private Image sectorImage;
        [SerializeField] private Image portraitImage;
        [SerializeField] private TextMeshProUGUI sectorName;
        [SerializeField] private TextMeshProUGUI sectorDescription;
        [SerializeField] private GameObject portraitContainer;        
        [SerializeField] private GameObject awakeningContainer;
        [SerializeField] private Image awakeningGauge;

        [SerializeField] private Image deathImage;

        public void Populate(SectorConfig sectorConfig)
        {

            bool unlockedSector = SaveManager.Get().dataArk.story.GetUnlockedSectors().Contains(sectorConfig);
            bool unlockedMission = SaveManager.Get().dataArk.story.IsMissionAvailable(mission);

            sectorName.text = LocalizationManager.GetTranslation(sectorConfig.sectorTitle);
            sectorName.color = sectorConfig.sectorColor;
            sectorName.gameObject.SetActive(unlockedSector);

            sectorImage.sprite = sectorConfig.sectorIllustration;
            // A locked sector keeps its illustration but is tinted dark grey (48 of 255 per
            // channel) instead of white.
            sectorImage.color = unlockedSector ? Color.white : (Color)new Color32(48, 48, 48, 255);

            // The portrait and the description never show together. Unlocked with the mission
            // available shows the portrait, unlocked without it shows the text, and a locked
            // sector shows neither.
            portraitContainer.SetActive(unlockedSector && unlockedMission);
            portraitImage.sprite = sectorConfig.sectorBoss.portrait;
            portraitImage.material = sectorConfig.sectorBoss.matPortrait;

            sectorDescription.gameObject.SetActive(unlockedSector && !unlockedMission);
            sectorDescription.text = ScriptLocalization.Update1.Campaign_AwakeningInProgress;

            awakeningContainer.SetActive(unlockedSector && !unlockedMission);

            awakeningContainer.SetActive(false);
            awakeningGauge.fillAmount = SaveManager.Get().dataArk.story.GetBossAwakeningPercentComplete(mission.tileset) / 10;

            // The death marker depends only on the mission being done, whatever the lock state.
            deathImage.gameObject.SetActive(SaveManager.Get().dataArk.story.IsMissionDone(mission));
        }
    }
}
