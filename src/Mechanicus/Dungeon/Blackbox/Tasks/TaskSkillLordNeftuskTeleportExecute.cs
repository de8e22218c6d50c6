/*
 * After the base skill execution, counts Neftusk's casts and, once the count reaches the limit for
 * his current side, moves him between his base position and a battlefield point near enemies. Each
 * move shows a HUD line and phase-shifts him out. It then teleports him through an action and
 * refreshes the node state. Next it recenters the camera and phase-shifts him back. Finally it
 * flips IsInBattleField and resets the count to zero. selectBattlefieldTeleportPoint prefers
 * appear positions within his maximum movement range of an active living enemy. When no such
 * position exists, it picks from all appear positions.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordNeftuskTeleportExecute : TaskINodeSkillableSkillExecute
    {
        private TargetTacticalPointCollectableInfo target;

        public TaskSkillLordNeftuskTeleportExecute() {}

        public TaskSkillLordNeftuskTeleportExecute(Entities.INodeSkillable nodeSkillable, Data.Skills.ISkill skill) : base(nodeSkillable, skill) {}

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            var neftusk = item as Entities.NodeNecronLordNeftusk;
            if (neftusk != null)
            {
                // The count includes this cast: with turnsInSafety at 2, the first cast in safety
                // gives 1 and only centers the camera, and the second gives 2 and teleports him
                // in.
                neftusk.data.teleportState++;
              
                var teleportState = neftusk.data.teleportState;
                // This is read once before either branch, so setting IsInBattleField in the first
                // branch cannot also trigger the return branch in the same call.
                var inBattlefield = neftusk.data.IsInBattleField;
                var turnsInBattlefield = neftusk.data.entity.baseData.turnsInBattlefield;
                var turnsInSafety = neftusk.data.entity.baseData.turnsInSafety;
                
                var containerCamera = BattleManager.engine3D.containerCamera;
                
                //Focus on the entity
                AppendStep(new Timelines.StepCameraCenter(containerCamera, item.GetCenterPosition(), 2f));

                //Teleport
                if (!inBattlefield && teleportState >= turnsInSafety)
                {
                    AppendStep(new Timelines.StepHUDINodeTextInfoShow(item, 2).SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.HUD.LordNeftuskTeleport), Color.white));
                    
                    //Load another position
                    var target = selectBattlefieldTeleportPoint(neftusk);

                    //Phase shift
                    AppendStep(new Timelines.StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 0f, true));
                    AppendStep(new Timelines.StepWait(0.4f));

                    //Appear
                    this.AddAction(new ActionINodeTeleport(item, target, true));
                    // The refresh task is yielded before the next camera step is built, so that
                    // step reads Neftusk's center position only after this task has run.
                    yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));

                    AppendStep(new Timelines.StepCameraCenter(containerCamera, item.GetCenterPosition(), 2f));
                    AppendStep(new Timelines.StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 1f, true));
                    AppendStep(new Timelines.StepWait(1.4f));

                    //Set flag
                    neftusk.data.IsInBattleField = true;
                    // Resetting to zero starts the count over for his stay on the battlefield.
                    neftusk.data.teleportState = 0;
                }

                // The return branch sends him back to his base position instead of choosing an
                // appear point.
                if (inBattlefield && teleportState >= turnsInBattlefield)
                {
                    AppendStep(new Timelines.StepHUDINodeTextInfoShow(item, 2).SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.HUD.LordNeftuskTeleport), Color.white));
                    
                    //Load other position
                    var target = neftusk.basePosition.position;
                    
                    //Phase shift
                    AppendStep(new Timelines.StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 0f, true));
                    AppendStep(new Timelines.StepWait(0.4f));
                    
                    //Appear
                    this.AddAction(new ActionINodeTeleport(item, target, true));
                    yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));
                    
                    AppendStep(new Timelines.StepCameraCenter(containerCamera, item.GetCenterPosition(), 2f));
                    AppendStep(new Timelines.StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 1f, true));
                    AppendStep(new Timelines.StepWait(1.4f));
                    
                    //Set flag
                    neftusk.data.IsInBattleField = false;
                    // The count restarts for the next stretch in safety.
                    neftusk.data.teleportState = 0;
                }
            }
        }

        /// <summary>
        /// Checks each appear point against every active living enemy of Neftusk. A point becomes a
        /// candidate as soon as one enemy's center is closer than his AttributeMovementRangeMax.
        /// For example, with a range of 5, a point 4 units from an enemy qualifies, while a point 6
        /// units from every enemy does not. A random candidate is returned.
        /// </summary>
        private Vector3 selectBattlefieldTeleportPoint(NodeNecronLordNeftusk neftusk)
        {
            //Select faction active alive
            var positions = new List<Transform>();

            //Load positions
            foreach (var point in neftusk.appearPositions)
            {
                //Set default
                var found = false;

                //Load factions targets
                var factionTargets = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(neftusk);

                //Check if there is a faction close
                foreach (var factionTarget in factionTargets)
                {
                    //Check distance from teleport point and faction's target
                    var dist = Vector3.Distance(point.position, factionTarget.GetCenterPosition());

                    //Check if there
                    if (dist < neftusk.data.attributes.GetValue<Data.Attributes.AttributeMovementRangeMax>())
                    {
                        // One enemy in range is enough, so the remaining enemies are not checked
                        // for this point.
                        found = true;
                        break;
                    }
                }

                //Add to list
                if (found)
                {
                    positions.Add(point);
                }
            }

            //Reverse if there is no position in the list
            if (positions.Count <= 0)
            {
                // If no point is close to any enemy, a random appear position is used instead.
                return neftusk.appearPositions.GetRandom().position;
            }
            else
            {
                return positions.GetRandom().position;
            }
        }
    }
}
