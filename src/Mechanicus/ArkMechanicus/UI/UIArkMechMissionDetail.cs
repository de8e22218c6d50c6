/*
 * Fills a mission briefing panel from a MissionData and its giver: the giver's portrait and name,
 * the localized title, description and objectives, the reward list, the sector label and image,
 * the necron types the mission can field, and a coloured difficulty label. Populate rebuilds every
 * part on each call and destroys the old reward and necron views, so it can be called again for
 * another mission. When more than one mission is on offer it also builds a selector. Each selector
 * button goes through OnMissionSelect, which repopulates the panel and then raises
 * onMissionChange.
 */
using System;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using DG.Tweening;
using I2.Loc;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Mechanicus.UI;
using Mechanicus.Utils;
using Steamworks;
using TMPro;
using UnityEngine;
using UnityEngine.UI;



namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechMissionDetail : UIPanel
    {
        /// <summary>
        /// Mission last passed to Populate; it changes on every repopulate, including picks from
        /// the mission list.
        /// </summary>
        public MissionData currentMissionData;
        [SerializeField]
        private Image missionGiverPortrait;
        [SerializeField]
        private TextMeshProUGUI txtObjective;
        [SerializeField]
        private TextMeshProUGUI missionDescription;
        [SerializeField]
        private TextMeshProUGUI missionTitle;
        [SerializeField]
        private UIReward prefabReward;
        [SerializeField]
        private RectTransform rewardContainer;
        [SerializeField]
        private TextMeshProUGUI missionDifficulty;
        [SerializeField]
        private TextMeshProUGUI sectorName;
        public Image imgSector;

        [SerializeField]
        private UIPrefabContainer missionListContainer;
        [SerializeField]
        private UIStateButton missionSelectButton;
        [SerializeField]
        private TextMeshProUGUI characterName;

        [SerializeField]
        private GameObject containerNecron;
        [SerializeField]
        private UIArkMechMissionDetailNecronItem prefabNecron;

        /// <summary>
        /// Missions offered alongside the current one, kept so a pick from the list can repopulate
        /// the panel with the same set.
        /// </summary>
        List<MissionData> availableMissions;
        /// <summary>
        /// Raised after the panel has been repopulated for a mission picked from the list, not on
        /// direct Populate calls.
        /// </summary>
        public Action<MissionData> onMissionChange;

        public void Populate(MissionData missionData, Character missionGiver,
            List<MissionData> availableMissions)
        {
            currentMissionData = missionData;
            this.availableMissions = availableMissions;

            missionGiverPortrait.sprite = missionGiver.portrait;
            missionGiverPortrait.material = missionGiver.matPortrait;
            characterName.text = LocalizationManager.GetTranslation(missionGiver.name);
            missionDescription.text = LocalizationManager.GetTranslation(missionData.mission.missionDescription);
            missionTitle.text = LocalizationManager.GetTranslation(missionData.mission.missionName);

            // Each objective is appended as an uppercase line that starts with a dash and ends in
            // a newline, so two objectives give two lines and the text ends with a line break.
            txtObjective.text = string.Empty;
            foreach (var objective in missionData.mission.GetObjectives())
            {
                txtObjective.text += $"- {objective.GetName().ToUpper()}\n";
            }

            // Old reward views are cleared before new ones are added; Unity's Destroy takes effect
            // at the end of the frame, so the removed children still exist until then.
            for (int i = rewardContainer.childCount - 1; i >= 0; i--)
            {
                Destroy(rewardContainer.GetChild(i).gameObject);
            }

            // Blueprint, ship skill and troop rewards come from the story save's pending lists for
            // this mission. Each entry is wrapped in the matching reward type before it is shown.
            var blueprint = SaveManager.Get().dataArk.story.GetPendingMissionRewardBlueprints(missionData.mission);
            foreach (var bp in blueprint)
            {
                MissionRewardBlueprint reward = new MissionRewardBlueprint(bp);
                var rewardView = Instantiate(prefabReward);
                rewardView.GetComponent<RectTransform>().SetParent(rewardContainer, false);
                rewardView.transform.localPosition = Vector3.zero;
                rewardView.Setup(reward);
            }

            var shipSkills = SaveManager.Get().dataArk.story.GetPendingMissionRewardShipSkills(missionData.mission);
            foreach (var shipSkill in shipSkills)
            {
                var reward = new MissionRewardShipSkill(shipSkill);
                var rewardView = Instantiate(prefabReward);
                rewardView.GetComponent<RectTransform>().SetParent(rewardContainer, false);
                rewardView.transform.localPosition = Vector3.zero;
                rewardView.Setup(reward);
            }

            var troops = SaveManager.Get().dataArk.story.GetPendingMissionRewardTroopBlueprints(missionData.mission);
            foreach (var troop in troops)
            {
                MissionRewardTroop reward = new MissionRewardTroop(troop);
                var rewardView = Instantiate(prefabReward);
                rewardView.GetComponent<RectTransform>().SetParent(rewardContainer, false);
                rewardView.transform.localPosition = Vector3.zero;
                rewardView.Setup(reward);
            }

            // The remaining rewards come from the mission definition. Entries of the three types
            // handled above are skipped here, so those kinds are shown only from the pending
            // lists.
            foreach (var reward in missionData.mission.GetRewards())
            {
                if (reward is MissionRewardBlueprint)
                    continue;
                if (reward is MissionRewardShipSkill)
                    continue;
                if (reward is MissionRewardTroop)
                    continue;

                var rewardView = Instantiate(prefabReward);
                rewardView.GetComponent<RectTransform>().SetParent(rewardContainer, false);
                rewardView.transform.localPosition = Vector3.zero;
                rewardView.Setup(reward);
            }

            // Sector text, colour and sprite are all looked up by the mission's tileset. The text
            // is the localized sector template, formatted with the tileset and uppercased.
            var tileset = missionData.mission.tileset;
            sectorName.text = ScriptLocalization.HUB.Mission_Sector.Format(tileset).ToUpper();
            sectorName.color = AssetLibrary.Get<MechanicusLibrary>()
                .GetSectorColor(missionData.mission.tileset);

            imgSector.sprite = AssetLibrary.Get<MechanicusLibrary>().GetSectorSprite(
                missionData.mission.tileset);

            // The selector appears only when there is a choice. With zero or one mission it is
            // hidden and its earlier buttons are left as they were.
            if (this.availableMissions.Count > 1)
            {
                missionListContainer.gameObject.SetActive(true);
                missionListContainer.Clear();
                foreach (var m in availableMissions)
                {
                    UIStateButton bt = Instantiate(missionSelectButton);

                    var mission = m.mission;
                    // Each lambda captures its own foreach variable, so every button selects the
                    // mission it was built for.
                    bt.OnPressed += () => { OnMissionSelect(m); };
                    bt.GetComponentInChildren<TextMeshProUGUI>().text =
                        LocalizationManager.GetTranslation(mission.missionName);
                    missionListContainer.Push(bt.transform);
                }
            }
            else
            {
                missionListContainer.gameObject.SetActive(false);
            }

            //Necrons
            foreach (Transform element in containerNecron.transform)
            {
                Destroy(element.gameObject);
            }

            // At most eight necron portraits are shown. Lords whose story mission is done, and
            // types with no necron config, are skipped without counting. So with twelve types, two
            // of them finished lords, eight of the remaining ten are shown and the last two are
            // dropped.
            var maxAmountOfNecrons = 8;
            var n = 0;
            foreach (var necronType in missionData.mission.GetAvailableNecronTypes())
            {
                if (necronType == EntityDataBase.TYPE.NECRON_LORD_AGROLEKH &&
                    SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordAgrolekhMission))
                    continue;
                if (necronType == EntityDataBase.TYPE.NECRON_LORD_EKROPIS &&
                    SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordEkropisMission))
                    continue;
                if (necronType == EntityDataBase.TYPE.NECRON_LORD_UBJAO &&
                    SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordUbjaoMission))
                    continue;
                if (necronType == EntityDataBase.TYPE.NECRON_LORD_MHELOB &&
                    SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordMhelobMission))
                    continue;
                if (necronType == EntityDataBase.TYPE.NECRON_LORD_NEFTUSK &&
                    SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordNeftuskMission))
                    continue;

                var necronConfig = AssetLibrary.Get<MechanicusLibrary>().necronsConfig.GetConfig(necronType);

                if (necronConfig == null)
                    continue;

                var item = Instantiate(prefabNecron, containerNecron.transform);
                item.Populate(necronConfig, necronType);
                n++;
                if (n == maxAmountOfNecrons)
                    break;
            }

            // Maps the difficulty to a localized label and a colour; a value not listed here
            // leaves the text and colour set by the previous call.
            switch (missionData.mission.GetDifficulty())
            {
                case BattleManager.DIFFICULTY.VERY_EASY:
                    missionDifficulty.text = ScriptLocalization.UI.Difficulty_Very_Easy;
                    // Color takes floats from 0 to 1, so the byte-style values are divided by 255:
                    // 104/255 ≈ 0.41, 188/255 ≈ 0.74 and 10/255 ≈ 0.04, with full alpha. Very easy
                    // and easy share this colour, and very hard and impossible share one too.
                    missionDifficulty.color = new Color(104, 188, 10, 255) / 255;
                    break;
                case BattleManager.DIFFICULTY.EASY:
                    missionDifficulty.text = ScriptLocalization.UI.Difficulty_Easy;
                    missionDifficulty.color = new Color(104, 188, 10, 255) / 255;
                    break;
                case BattleManager.DIFFICULTY.MEDIUM:
                    missionDifficulty.text = ScriptLocalization.UI.Difficulty_Medium;
                    missionDifficulty.color = new Color(223, 217, 10, 255) / 255;
                    break;
                case BattleManager.DIFFICULTY.HARD:
                    missionDifficulty.text = ScriptLocalization.UI.Difficulty_Hard;
                    missionDifficulty.color = new Color(223, 76, 10, 255) / 255;
                    break;
                case BattleManager.DIFFICULTY.VERY_HARD:
                    missionDifficulty.text = ScriptLocalization.UI.Difficulty_Very_Hard;
                    missionDifficulty.color = new Color(223, 10, 10, 255) / 255;
                    break;
                case BattleManager.DIFFICULTY.IMPOSSIBLE:
                    missionDifficulty.text = ScriptLocalization.UI.Difficulty_Impossible;
                    missionDifficulty.color = new Color(223, 10, 10, 255) / 255;
                    break;
            }

            // The sound plays on every Populate, including each switch made from the mission list.
            gameObject.SafePlayOneShotAttached("event:/UI/UI_HUB/M_UI_apparition_Titre_de_Mission");
        }

        /// <summary>
        /// Repopulates with the selected mission's own giver and the stored list, which also
        /// rebuilds the selector buttons, then notifies listeners.
        /// </summary>
        private void OnMissionSelect(MissionData missionData)
        {
            Populate(missionData, missionData.mission.missionGiver, availableMissions);
            onMissionChange?.Invoke(missionData);
        }
    }
}
