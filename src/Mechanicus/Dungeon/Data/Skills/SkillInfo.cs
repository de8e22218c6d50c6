/*
 * Base for a skill's usability checks, each returning an ActionErrorConfig.ERROR code where NONE
 * means allowed. The skill is injected through SetSkill and every check reads it, so SetSkill must
 * run before any of them. Subclasses implement CanExecute and CanUse by chaining the protected
 * checks, and they supply the three typed CanTarget overloads, which the object overload
 * dispatches to by interface. Each check returns its error on failure and NONE otherwise.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
	public abstract class SkillInfo : ISkillInfo
	{
		protected ISkill skill;

		void ISkillInfo.SetSkill(ISkill skill) { this.skill = skill; }
		public abstract ActionErrorConfig.ERROR CanExecute(bool ignoreAggroMelee = false);
		public abstract ActionErrorConfig.ERROR CanUse(bool ignoreAggroMelee = false);
		/// <summary>
		/// An object can implement several node interfaces. It is checked as skillable, then
		/// destroyable, then buffable, and the first non-NONE error is returned; an object
		/// implementing none of them passes.
		/// </summary>
		ActionErrorConfig.ERROR ISkillInfo.CanTarget(object obj)
		{
			if(obj is INodeSkillable)
			{
				INodeSkillable nodeSkillable = obj as INodeSkillable;
				ActionErrorConfig.ERROR err = CanTarget(nodeSkillable);
				if(err != ActionErrorConfig.ERROR.NONE)
					return err;
			}
			if(obj is INodeDestroyable)
			{
				INodeDestroyable nodeDestroyable = obj as INodeDestroyable;
				ActionErrorConfig.ERROR err = CanTarget(nodeDestroyable);
				if(err != ActionErrorConfig.ERROR.NONE)
					return err;
			}
			if(obj is INodeBuffable)
			{
				INodeBuffable nodeBuffable = obj as INodeBuffable;
				ActionErrorConfig.ERROR err = CanTarget(nodeBuffable);
				if(err != ActionErrorConfig.ERROR.NONE)
					return err;
			}
			return ActionErrorConfig.ERROR.NONE;
		}
		protected abstract ActionErrorConfig.ERROR CanTarget(INodeSkillable nodeSkillable);
		protected abstract ActionErrorConfig.ERROR CanTarget(INodeDestroyable nodeDestroyable);
		protected abstract ActionErrorConfig.ERROR CanTarget(INodeBuffable nodeBuffable);
		#region Check
		[NotNull] protected INodeSkillable GetNodeSkillable() { return skill.GetNodeSkillable(); }
		protected ActionErrorConfig.ERROR CheckEquipment()
		{
			// Skills without equipment pass, otherwise the equipment's own info decides whether
			// this skill may be used.
			if(skill.GetEquipment() != null)
				return skill.GetEquipment().GetInfo().CanUse(skill);
			return ActionErrorConfig.ERROR.NONE;
		}
		protected ActionErrorConfig.ERROR CheckNbUseInTurn()
		{
			// A limit of 0 means unlimited. With a limit of 2, the check fails at 0 remaining uses
			// and passes at 1.
			if(skill.GetLimitUseInTurn() == 0)
				return ActionErrorConfig.ERROR.NONE;
			if(skill.GetRemainingUseInTurn() <= 0)
				return ActionErrorConfig.ERROR.LIMIT_USE_REACH;
			return ActionErrorConfig.ERROR.NONE;
		}
		protected ActionErrorConfig.ERROR CheckTacticalPoint()
		{
			// In the ROOM test mode, players of the Mechanicus faction skip the cost check when
			// the test room has infiniteTurn set. The && chain short-circuits, so the RoomTest
			// component is only looked up in that case.
			if(DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM
				&& GetNodeSkillable().GetPlayer().Faction.type == Faction.TYPE.MECHANICUS
				&& BattleManager.room.GetComponent<RoomTest>().infiniteTurn)
				return ActionErrorConfig.ERROR.NONE;
			// A skill with no tactical point cost behaviour costs nothing and passes.
			SkillBehaviourTacticalPointCost tacticalPointCost = skill.Get<SkillBehaviourTacticalPointCost>();
			if(tacticalPointCost == null)
				return ActionErrorConfig.ERROR.NONE;
			if(!SearchNodePlayerConstraints.HasTacticalPoint(GetNodeSkillable().GetNodePlayer(), tacticalPointCost.GetCost()))
				return ActionErrorConfig.ERROR.NOT_ENOUGHT_TACTICAL_POINT;
			return ActionErrorConfig.ERROR.NONE;
		}
		protected ActionErrorConfig.ERROR CheckCooldown()
		{
			// Any positive cooldown blocks the skill, while zero or a negative value passes.
			if(skill.GetCooldown() > 0)
				return ActionErrorConfig.ERROR.SKILL_COOLDOWN_ACTIVE;
			return ActionErrorConfig.ERROR.NONE;
		}
		protected ActionErrorConfig.ERROR CheckMeleeAggro()
		{
			// Melee aggro only matters when the skill opts into the rule and
			// SearchAllConstraints.Active holds for the node. In that case, any melee aggro found
			// at the node's grid node blocks the skill.
			if(!skill.UseAggroMeleeRule())
				return ActionErrorConfig.ERROR.NONE;
			if(!SearchAllConstraints.Active(this.GetNodeSkillable()))
				return ActionErrorConfig.ERROR.NONE;
			var aggros = SearchINodeControllableFactory.GetMeleeAggro(GetNodeSkillable(), GetNodeSkillable().GridNode);
			if(aggros.Count > 0)
				return ActionErrorConfig.ERROR.IS_AGGRO_IN_MELEE;
			return ActionErrorConfig.ERROR.NONE;
		}
		protected ActionErrorConfig.ERROR CanDoAction()
		{
			// Only ACTION-type skills are checked against whether the node can still act.
			if(!skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.ACTION))
				return ActionErrorConfig.ERROR.NONE;
			if(!SearchINodeSkillableConstraints.CanDoAction(GetNodeSkillable()))
				return ActionErrorConfig.ERROR.CANT_ACTION;
			return ActionErrorConfig.ERROR.NONE;
		}
		#endregion
	}
}
