/*
 * Base prepare step for a skill, acting as the single SKILL subtask. Activate and Deactivate
 * switch it on and off: they set a skill input context, turn the noosphere subtask on or off, and
 * show or hide the machine spirit UI. Execute clears the node's trigger events and waits one
 * frame. It then marks the task prepared and stores how many tactical points the skill will spend.
 * If the equipment's machine spirit is angry, it shows that tutorial popup.
 */
using System.Collections;
using UnityEngine;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Libraries;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Saves;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public abstract class TaskINodeSkillableSkillPrepare : TaskINodeSkillableSkill, ITaskSubSingle, ITaskNodeSkillablePrepare {
		protected bool isPrepared;

		protected TaskINodeSkillableSkillPrepare () { }

		protected TaskINodeSkillableSkillPrepare (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill) { }
		
		public override IEnumerator Execute ()
		{
			AppendStep (new StepNodeCleanTriggerEvents (item.Get ()));

			// isPrepared is set only after this frame, so it reads false until then.
			yield return new CustomWaitForNextFrame ();

			isPrepared = true;

			SkillBehaviourTacticalPointCost bhv = skill.Get<SkillBehaviourTacticalPointCost> ();
			// A skill without a cost behaviour keeps its stored spent count and also skips the
			// machine spirit tutorial.
			if (bhv == null) {
				yield break;
			}
			// The cost is clamped between 0 and the owner's current tactical points. A cost of 3
			// with 2 points stores 2, and a negative cost stores 0.
			int nbPointsToSpend = Mathf.Clamp (bhv.GetCost (), 0, item.GetNodePlayer ().data.tacticalPoint);
			skill.GetData ().nbCognitionPointSpent = nbPointsToSpend;

			if (IsMachineSpiritFull ()) {
				yield return Execute (new TaskTutorialPopup ( (UITutoStoryManager.POSITION.MIDDLE), AssetLibrary.Get<StoryLibrary> ().tutoBattleMachineSpirit.messages, SaveManager.Get().dataArk.story.tutoBattleMachineSpirit, 0f));
			}
			yield break;
		}

		public virtual void Activate () {
			ChangeInputContext ();

			ActiveNoosphere ();

			ShowMachineSpirit ();
		}

		public virtual void Deactivate () {
			DeactiveNoosphere ();

			HideMachineSpirit ();
		}

		/// <summary>
		/// Returns true only when the skill has equipment with a machine spirit behaviour whose
		/// data reports IsAngry. Any missing piece gives false.
		/// </summary>
		bool IsMachineSpiritFull () {
			IEquipment equipment = skill.GetEquipment ();
			if (equipment == null) {
				return false;
			}
			EquipmentBehaviourMachineSpirit bhv = equipment.Get<EquipmentBehaviourMachineSpirit> ();
			if (bhv == null) {
				return false;
			}
			EquipmentBehaviourMachineSpiritData data = equipment.GetData<EquipmentBehaviourMachineSpiritData> ();
			if ( data == null || !data.IsAngry ()) {
				return false;
			}
			return true;
		}
		
		void ShowMachineSpirit () {
			if (!IsMachineSpiritFull ()) {
				return;
			}

			// The show step is told whether the node carries BuffBlessedWeapons. A node that
			// cannot hold buffs counts as without it.
			bool hasBlessedWeaponsBuff = false;
			INodeBuffable nodeBuffable = item as INodeBuffable;
			if(nodeBuffable != null) {
				if (nodeBuffable.GetBuffs ().Has<BuffBlessedWeapons> ()) {
					hasBlessedWeaponsBuff = true;
				}
			}
			AppendStep (new StepUIMachineSpiritShow (hasBlessedWeaponsBuff));
		}

		void HideMachineSpirit () {
			// Hide is queued every time, unlike show, so it runs even when nothing was shown.
			AppendStep (new StepUIMachineSpiritHide ());
		}

		protected virtual void ChangeInputContext () {
			AppendStep (new StepInputContext<InputContextControlSkill> ());
		}

		protected virtual void ActiveNoosphere () {
			// When a noosphere subtask is returned, its name and ground tile display are set
			// before activation. Both come from the two getters below, which default to false for
			// subclasses to override.
			TaskINodeSkillableNoosphereVision nooTask = BlackboxManager.GetSubTask<TaskINodeSkillableNoosphereVision> (true);
			if (nooTask != null) {
				nooTask.SetDisplayName (NoosphereDisplayName ());
				nooTask.SetGroundTiles (NoosphereDisplayGroundTiles ());
			}
			BlackboxManager.Activate (TaskConfig.SUBTASK_TYPE.NOOSPHERE);
		}

		protected virtual void DeactiveNoosphere () {
			BlackboxManager.Deactivate (TaskConfig.SUBTASK_TYPE.NOOSPHERE);
		}

		protected virtual bool NoosphereDisplayName () { return false; }

		protected virtual bool NoosphereDisplayGroundTiles () { return false; }

		public TaskConfig.SUBTASK_TYPE GetSubTaskType () {
			return TaskConfig.SUBTASK_TYPE.SKILL;
		}
    }
}
