/*
 * Sets up one turn of control for a controllable node after checking whether the battle is over.
 * Execute passes TaskBattleCheckEnd a callback, and OnEndChecked stops if the battle has ended.
 * Otherwise it resets living metal for dead Necron lords and switches machine-spirit skills on the
 * node's equipment. It then hands the turn to the player-control task or the AI-control task.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeControllableControl : TaskItem<INodeControllable>
	{
		public TaskINodeControllableControl(INodeControllable nodeControllable) : base(nodeControllable)
		{
		}

		public override IEnumerator Execute()
		{
			yield return Execute( new TaskBattleCheckEnd(OnEndChecked));
		}

		private IEnumerator OnEndChecked(bool isEnd)
		{
			if (isEnd) yield break;
			// Each active dead NodeNecronLord runs its own TaskLivingMetalReset, so two dead lords
			// run it twice.
			foreach (var nodeDestroyable in SearchINodeDestroyableFactory.GetAllActive())
			{
				var lord = nodeDestroyable as NodeNecronLord;
				if (lord != null && SearchAllConstraints.Dead(nodeDestroyable))
					yield return Execute(new TaskLivingMetalReset());
			}
			foreach (var equipment in item.GetEquipedEquipments())
			{
				var machineSpiritBehaviour = equipment.Get<EquipmentBehaviourMachineSpirit>();
				var equipmentBehaviourSkillable = equipment.Get<EquipmentBehaviourSkillable>();
				// Equipment is skipped unless it has both behaviours and a main skill. Only
				// equipped skills bound to that equipment and carrying SkillBehaviourMachineSpirit
				// are changed.
				if (machineSpiritBehaviour == null || equipmentBehaviourSkillable == null || equipmentBehaviourSkillable.GetMainSkill() == null)
					continue;
				var machineSpiritData = equipment.GetData<EquipmentBehaviourMachineSpiritData>();
				foreach (ISkill skill in item.GetEquipedSkills())
				{
					if (skill.GetEquipment() != equipment)
						continue;
					var machineSpiritSkillBehaviour = skill.Get<SkillBehaviourMachineSpirit>();
					if (machineSpiritSkillBehaviour == null)
						continue;
					// An angry spirit switches the skill to its machine-spirit version and a calm
					// one sets it back to the base skill, so the current mood is reapplied every
					// turn.
					if (machineSpiritData.IsAngry())
					{
						skill.UpdateSkill(machineSpiritSkillBehaviour.GetMachineSpiritSkill());
					}
					else
					{
						skill.UpdateSkill(machineSpiritSkillBehaviour.GetBaseSkill());
					}
				}
			}

			// For a controllable player, every collectable tactical point gets a collect attempt
			// before the player's control task starts.
			if (item.GetPlayer().isControllable)
			{
				foreach (var nodeCollectable in SearchINodeTacticalPointCollectableFactory.GetAllCollectable())
				{
					yield return Execute(new TaskINodeTacticalPointTryCollect(nodeCollectable));
				}

				yield return Execute(new TaskINodeControllableControlMe(item));
			}
			else
			{
				yield return Execute(new TaskINodeControllableControlAi(item));
			}
		}
	}
}
