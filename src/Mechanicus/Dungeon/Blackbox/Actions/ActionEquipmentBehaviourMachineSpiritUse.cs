/*
 * Uses an equipment's machine spirit and keeps the linked skill in step with the spirit's mood. If
 * the spirit was angry before the use, the skill is reset to its base form. If it is angry after
 * the use effect, the skill is switched to the machine-spirit form. Both forms come from the
 * skill's SkillBehaviourMachineSpirit.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionEquipmentBehaviourMachineSpiritUse : ActionEquipmentBehaviour<EquipmentBehaviourMachineSpirit>
	{
		private readonly ISkill skill;

		public ActionEquipmentBehaviourMachineSpiritUse(IEquipment equipment, EquipmentBehaviourMachineSpirit behaviour, ISkill skill)
			: base(equipment, behaviour)
		{
			this.skill = skill;
		}

		public override void ManageGameEffects()
		{
			if (equipment.GetData<EquipmentBehaviourMachineSpiritData>().IsAngry())
			{
				Calm();
			}
			// The mood is read on both sides of this effect, so the effect must stay between the
			// two checks for the skill to follow the new state.
			Apply(new GameEffectEquipmentBehaviourMachineSpiritUse(equipment, behaviour));
			if (equipment.GetData<EquipmentBehaviourMachineSpiritData>().IsAngry())
			{
				Angry();
			}
		}

		public override void ManageSteps()
		{
		}

		private void Angry()
		{
			SkillBehaviourMachineSpirit skillBehaviourMachineSpirit = skill.Get<SkillBehaviourMachineSpirit>();
			skill.UpdateSkill(skillBehaviourMachineSpirit.GetMachineSpiritSkill());
		}

		private void Calm()
		{
			SkillBehaviourMachineSpirit skillBehaviourMachineSpirit = skill.Get<SkillBehaviourMachineSpirit>();
			skill.UpdateSkill(skillBehaviourMachineSpirit.GetBaseSkill());
		}
	}
}
