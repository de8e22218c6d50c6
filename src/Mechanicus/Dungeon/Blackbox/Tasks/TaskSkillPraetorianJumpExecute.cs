/*
 * Queues a jetpack jump for a skillable node: the node turns toward the destination, plays the
 * jetpack animation, rises straight up, is teleported above the destination, then drops onto it
 * with an area effect. Visual steps are queued with AppendStep, while the two teleports go through
 * AddAction. Each teleport is followed by a TaskNodeRefreshState subtask that Execute waits on
 * before queuing more. base.Execute runs first, and the destination stays fixed from construction.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using UnityEngine;

//Implements the task that this skill will do in an execution

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillPraetorianJumpExecute : TaskINodeSkillableSkillExecute
    {
        //Destination
        private readonly Vector3 destination;

        //Empty constructor
        public TaskSkillPraetorianJumpExecute() { }

        //Constructor of the class
        public TaskSkillPraetorianJumpExecute(INodeSkillable nodeSkillable, ISkill skill, Vector3 destination) : base(nodeSkillable, skill)
        {
            this.destination = destination;
        }

        //Execute task
        public override System.Collections.IEnumerator Execute()
        {
            yield return base.Execute();

            GameObject gameObject = item.Get().gameObject;

            //constant variables of the execute
            float elevation = 20;
            // Upward travel uses speed * 2 = 20, while the descent uses 10.
            float speed = 10f;

			//List of the vector3 values (Elevation)
			List<Vector3> moveUp = new List<Vector3>();
			List<Vector3> moveDown = new List<Vector3>();

            //Get the VFX
            VFX jetpackStart = AssetLibrary.Get<VFXLibrary>().jetpackJumpStart;
            Transform jetpackPoint = item.GetPoint("POINT_VFX_PRAETORIAN_JETPACK");

            //Add the jump vector3
            moveUp.Add(gameObject.transform.position + Vector3.up * elevation);
            moveDown.Add(destination);

            //Look at the direction
            AppendStep(new StepINodeLookAt(item, destination, 180, DG.Tweening.Ease.InSine));

            //Animation
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Jetpack));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Jetpack_Ready));

            //Jetpack
            AppendStep(new StepGameObjectShow(jetpackPoint.gameObject));
            // The effect position is the node's center read at queue time, before the rise.
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().jetpackJumpStart, item.GetCenterPosition()));

            //Move part one
            AppendStep(new StepGameObjectTranslate(gameObject, moveUp, speed * 2f, true, DG.Tweening.Ease.Linear));

            //Teleport to new location
            AddAction<ActionINodeTeleport>(new ActionINodeTeleport(item, destination + Vector3.up * elevation, true));
            yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));

            //Move Part two
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, destination));
            AppendStep(new StepGameObjectTranslate(gameObject, moveDown, speed, true, DG.Tweening.Ease.OutExpo));
            // The area effect plays at the landing point after a delay of 1 set on the step.
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().jetpackAOE, destination).SetDelay(1));

            //End Animation
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Jetpack_End));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Jetpack_End));

            //Jetpack
            AppendStep(new StepGameObjectHide(jetpackPoint.gameObject));

            //Teleport to new location
            AddAction<ActionINodeTeleport>(new ActionINodeTeleport(item, destination, true));
            yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));

            //Clean triggers
            AppendStep(new StepNodeCleanTriggerEvents(this.item.Get()));
        }
    }
}
