/*
 * Teleports the caster to a stored destination. It centers the camera, plays a begin VFX and a
 * phase-shifting step with value 0, then waits 0.4 seconds. It then adds the teleport action and
 * runs a state-refresh task. Next it re-centers the camera, plays a phase-shifting step with value
 * 1 and an end VFX, and waits 1.4 seconds before the inherited execution runs. SetDestination must
 * be called before Execute, or _destination stays at the default zero vector.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordSzaregonTeleport : TaskINodeSkillableSkillExecute, ITaskINodeSkillableTeleport
    {
        private Vector3 _destination;

        public TaskSkillLordSzaregonTeleport(){}

        public void SetDestination(Vector3 position)
        {
            this._destination = position;
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition()));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().szaregonTeleportBegin, item.GetCenterPosition()));
            AppendStep(new StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 0f, false));
            // This wait matches the 0.4 passed to the first phase-shifting step, so the teleport
            // action is added only after it.
            AppendStep(new StepWait(0.4f));
            this.AddAction(new ActionINodeTeleport(item, _destination, true));
            // The refresh task is awaited here. The second camera center and the end VFX below are
            // built after it, so their item.GetCenterPosition() calls come after the teleport
            // action was added.
            yield return this.Execute(new TaskNodeRefreshState(item.Get(), true, true));
            
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition()));
            AppendStep(new StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 1f, false));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().szaregonTeleportEnd, item.GetCenterPosition()));
            AppendStep(new StepWait(1.4f));

            // The inherited skill execution runs only after all teleport steps have been queued.
            yield return base.Execute();
        }
    }
}
