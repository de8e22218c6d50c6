/*
 * Sets the starting value of the awakening gauge, picking the source by test mode. Room test mode
 * uses the RoomTest component's awakeLevel, dungeon test mode uses the DungeonTest template's
 * awakeLevel, and otherwise the value comes from the gauge. It then refreshes the modifiers to
 * match that value and queues a UI refresh of the awake slots.
 */
using System.Collections;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskDungeonAwakeInitialize : Task
    {
        public TaskDungeonAwakeInitialize ()
        {
        }

        public override IEnumerator Execute ()
        {
            if (!SearchDungeonConstraints.AwakeningGaugeActive())
            {
                yield break;
            }
            
            switch (DungeonManager.testMod)
            {
                case DungeonManager.TEST_MOD.ROOM:
                    AddAction(new ActionAwakeInit(BattleManager.room.GetComponent<RoomTest>().awakeLevel));
                    break;

                case DungeonManager.TEST_MOD.DUNGEON:
                    AddAction(new ActionAwakeInit(DungeonManager.go.GetComponent<DungeonTest>().template.awakeLevel));
                    break;

                case DungeonManager.TEST_MOD.NONE:
                    // When the save has a deployment with a gauge, that gauge object replaces
                    // DungeonManager.dungeonAwakeGauge; otherwise the existing gauge is kept and
                    // its own value is applied again.
                    var currentDeployment = SaveManager.Get().dataArk.currentDeployment;
                    if (currentDeployment != null)
                    {
                        if (currentDeployment.awakeGauge != null)
                        {
                            DungeonManager.dungeonAwakeGauge = currentDeployment.awakeGauge;
                        }
                    }

                    AddAction(new ActionAwakeInit(DungeonManager.dungeonAwakeGauge.GetAwakeValue()));
                    
                    break;
            }

            // Runs after the init action, so modifiers are picked against the freshly set level.
            yield return Execute(new TaskDungeonModifierRefresh());
            AppendStep(new StepUIDungeonAwakeSlotsRefresh());
        }
    }
}
