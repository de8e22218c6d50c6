/*
 * Ends an exploration and returns the team to the Ark. Execute plays the return sound, then runs
 * Save to completion before stopping music, cleaning the dungeon and queuing the Ark loading step.
 * Save reads the mechanicus data, every playable entity and the dungeon awake gauge from
 * DungeonManager. It writes the outcome into the current deployment of the Ark save, then drops
 * the dungeon and battle save data.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using ZenveVik.Utils.Fmod;
    using Mechanicus.ArkMechanicus.Entities;
    using Mechanicus.Data.Entities;
    using Mechanicus.Data.Missions;
    using Mechanicus.Dungeon.Data.Libraries;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Dungeon.Timelines;
    using Mechanicus.Saves;
    using UnityEngine;

    public class TaskExploGoToArkMechanicus : Task
    {
        /// <summary>
        /// Mission outcome written to the deployment; the caller chooses it, for example FAILED
        /// when the player evacuates.
        /// </summary>
        private readonly MissionData.MISSION_STATE state;
        /// <summary>
        /// When false, Save returns at once and the save data is left untouched.
        /// </summary>
        private bool                   needSave;

        public TaskExploGoToArkMechanicus(MissionData.MISSION_STATE state, bool needSave = true)
        {
            this.state = state;
            this.needSave = needSave;
        }

        // ROUTINE
        public override IEnumerator Execute()
        {
            FmodExtensions.SafePlayOneShotAttached(SoundLibrary.attached,
                "event:/UI/M_UI_Bouton_Return_to_Ark");
            // Save reads live DungeonManager state, so it is run to completion before
            // DungeonManager.Clean below.
            yield return Save();

            ZenveVik.Utils.Fmod.FmodConfig.StopMusic(3);

            DungeonManager.Clean();
            this.AppendStep(new StepUILoadingGoToArkMechanicus());
        }

        private IEnumerator Save()
        {
            if (!needSave) yield break;

            var currentDeployment = SaveManager.Get().dataArk.currentDeployment;
            // Resources earned are taken from the mechanicus data, as are the statistics and
            // visited room count below.
            currentDeployment.dataEarned = DungeonManager.GetMechanicus().data.resourceData;
            if (currentDeployment.awakeGauge == null)
            {
                currentDeployment.awakeGauge = new DungeonAwakeGauge();
            }

            currentDeployment.missionState = state;
            currentDeployment.stats = DungeonManager.GetMechanicus().data.statistics;
            currentDeployment.stats.discoveredRooms =
                DungeonManager.GetMechanicus().data.visitedRooms.Count;

            // Entities
            foreach (var entity in DungeonManager.GetAllMechanicusPlayable())
            {
                // Store battle stats for saving
                var techpriestNode = entity as NodeTechpriest;
                // Techpriests and troops are matched to save entries in different ways:
                // techpriests by entity data guid, troops by reference data.
                if (techpriestNode != null)
                {
                    // Get Techpriest link to this node
                    TechpriestData techpriestData = null;
                    foreach (var techpriest in SaveManager.Get().dataArk.team.techpriestsData)
                    {
                        if (techpriestNode.data.entityDataGuid == techpriest.GetGuid())
                        {
                            techpriestData = techpriest;
                            break;
                        }
                    }

                    // A techpriest node with no matching save entry records no result.
                    if (techpriestData == null) continue;

                    techpriestData.statistics = techpriestNode.data.statistics;

                    // All modifiers reported by GetAttributes are removed before skills and
                    // equipment are refreshed.
                    techpriestData.attributes.RemoveModifiers(
                        techpriestData.GetAttributes().GetAllModifiers());
                    techpriestData.RefreshSkillsEquipments();

                    // Assigning a new result replaces any result already stored for this
                    // techpriest.
                    currentDeployment.techpriestResult[techpriestData] =
                        new Deployment.TechpriestDataResult();
                    currentDeployment.techpriestResult[techpriestData].dead =
                        SearchAllConstraints.Dead(techpriestNode);
                    if (SearchAllConstraints.Dead(techpriestNode))
                    {
                        currentDeployment.techpriestResult[techpriestData].currentLife = 0;
                    }
                    else
                    {
                        // Health is clamped into 0..max life, so with a max life of 12, a health
                        // of 14 is stored as 12 and a health of -3 as 0.
                        currentDeployment.techpriestResult[techpriestData].currentLife =
                            Mathf.Clamp(
                                techpriestNode.data.life.Get(EntityLife.TYPE.HEALTH), 0,
                                techpriestData.GetMaxLife());
                    }
                }
                else // It's a troop
                {
                    // Get all troops
                    EntityData troop = null;
                    foreach (var entityData in SaveManager.Get().dataArk.team
                        .GetBestAvailableTroops())
                    {
                        // The first available troop whose base data equals the entity's reference
                        // data is taken.
                        if (entity.GetEntity().RefData == entityData.baseData)
                        {
                            troop = entityData;
                            break;
                        }
                    }

                    if (troop != null)
                    {
                        // Several units of the same troop share one result entry, so two such
                        // units leave two health values in lifeCurrents.
                        if (!currentDeployment.troopResult.ContainsKey(troop))
                            currentDeployment.troopResult[troop] =
                                new Deployment.TroopDataResult();

                        var destroyableNode = entity as INodeDestroyable;
                        // Only entities that implement INodeDestroyable contribute a health value.
                        if (destroyableNode != null)
                            currentDeployment.troopResult[troop].lifeCurrents.Add(
                                destroyableNode
                                    .GetLife()
                                    .Get(EntityLife.TYPE.HEALTH)
                            );
                    }
                }
            }

            // Other
            currentDeployment.awakeGauge = DungeonManager.dungeonAwakeGauge;
            // The awake value is raised to at least 15: a value of 8 becomes 15 and a value of 20
            // stays 20; a null gauge is skipped.
            currentDeployment.awakeGauge?.SetAwakeValue(Mathf.Max(currentDeployment.awakeGauge.GetAwakeValue(), 15));

            // With the deployment result written, the in-dungeon and in-battle save data are
            // cleared.
            SaveManager.Get().dataDungeon = null;
            SaveManager.Get().dataBattle = null;
        }
    }
}
