/*
 * Tooltip panel for one finished deployment. Populate places the panel beside the cursor and fills
 * in the title, sector art, mission-giver portrait, activity gauge and success or failure status.
 * It shows the data earned through the cost handler, then rebuilds the reward list. Rewards come
 * only from successful saved mission records whose mission matches the deployment's: first that
 * record's blueprint, ship skill and troop rewards, then the mission's other static rewards.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static Mechanicus.Data.Missions.MissionData;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeploymentPreview : UIPanel
    {
        [SerializeField] private TextMeshProUGUI title;
        [SerializeField] private Image sectorImage;
        [SerializeField] private Image portraitImage;
        [SerializeField] private UIArkMechEndMissionActivityGauge activityGauge;
        [SerializeField] private TextMeshProUGUI missionStatus;

        [SerializeField] private UIReward prefabReward;
        [SerializeField] private Transform rewardContainer;

        [SerializeField] private UIArkMechCostHandler costHandlerReceived;
        private Deployment deployment;


        public void Populate(Deployment deployment, Vector2 mousePosition)
        {
            this.deployment = deployment;

            // The panel goes on the side away from the cursor's half of the screen. For example,
            // at x 1500 on a 1920-wide resolution the cursor is right of 960, so mouse position
            // (1500, 400) gives an anchored position of (1150, 500).
            if (mousePosition.x > Screen.currentResolution.width / 2f)
            {                
                gameObject.GetComponent<RectTransform>().anchoredPosition = mousePosition + new Vector2(-350, 100);
            }
            else
            {   
                gameObject.GetComponent<RectTransform>().anchoredPosition = mousePosition + new Vector2(350, 100);
            }            

            title.text = LocalizationManager.GetTranslation(deployment.Mission.missionName);
            sectorImage.sprite = AssetLibrary.Get<MechanicusLibrary>().GetSectorSprite(deployment.Mission.tileset);

            portraitImage.sprite = deployment.Mission.missionGiver.portrait;
            portraitImage.material = deployment.Mission.missionGiver.matPortrait;

            activityGauge.Populate(deployment.awakeGauge);

            // Any state other than SUCCESS is shown as a failure.
            missionStatus.text = deployment.missionState == MISSION_STATE.SUCCESS ? ScriptLocalization.HUB.Mission_End_Status_Success : ScriptLocalization.HUB.Mission_End_Status_Failure;

            // Old entries are cleared so that each hover lists only the current deployment's
            // rewards.
            foreach (Transform child in rewardContainer)
            {
                Destroy(child.gameObject);
            }

            costHandlerReceived.Initialize(deployment.DataEarnedTotal, false, true, true, false);

            // Every successful record for the same mission adds its own rewards, so a save holding
            // several such records lists entries once per record.
            foreach (MissionData data in SaveManager.Get().dataArk.story.GetMissionsDone())
            {

                if (data.state != MISSION_STATE.SUCCESS)
                {
                    continue;
                }

                if(data.mission == deployment.Mission)
                {
                    foreach (Blueprint bp in data.blueprintRewards)
                    {
                        var reward = new MissionRewardBlueprint(bp);
                        // Each entry is created without a parent and then attached with
                        // worldPositionStays false, so it takes the container's local space; its
                        // local position is then zeroed.
                        var uiReward = Instantiate(prefabReward);
                        uiReward.GetComponent<RectTransform>().SetParent(rewardContainer, false);
                        uiReward.transform.localPosition = Vector3.zero;
                        uiReward.Setup(reward, false);
                    }
                    foreach (ShipSkill bp in data.shipSkillRewards)
                    {
                        var reward = new MissionRewardShipSkill(bp);
                        var uiReward = Instantiate(prefabReward);
                        uiReward.GetComponent<RectTransform>().SetParent(rewardContainer, false);
                        uiReward.transform.localPosition = Vector3.zero;
                        uiReward.Setup(reward, false);
                    }
                    foreach (TroopBlueprint bp in data.troopBlueprintRewards)
                    {
                        var reward = new MissionRewardTroop(bp);
                        var uiReward = Instantiate(prefabReward);
                        uiReward.GetComponent<RectTransform>().SetParent(rewardContainer, false);
                        uiReward.transform.localPosition = Vector3.zero;
                        uiReward.Setup(reward, false);
                    }

                    // The mission's static rewards are added too, but the four kinds filtered here
                    // are skipped: three were already added from saved data, and data rewards go
                    // to the cost handler above.
                    foreach (MissionReward bp in data.mission.GetRewards())
                    {
                        if(bp is MissionRewardBlueprint)
                        {
                            continue;
                        }

                        if (bp is MissionRewardShipSkill)
                        {
                            continue;
                        }

                        if (bp is MissionRewardTroop)
                        {
                            continue;
                        }

                        if (bp is MissionRewardData)
                        {
                            continue;
                        }

                        var reward = bp;
                        var uiReward = Instantiate(prefabReward);
                        uiReward.GetComponent<RectTransform>().SetParent(rewardContainer, false);
                        uiReward.transform.localPosition = Vector3.zero;
                        uiReward.Setup(reward, false);
                    }
                }
            }
        }
    }
}
