/*
 * Default set of checks for a skill. CanUse covers death, the per-turn limit, cooldown, equipment
 * and melee aggro, and CanExecute adds the action and tactical point checks on top of it.
 * Targeting accepts every object.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
	public class SkillInfoDefault : SkillInfo
	{
		public SkillInfoDefault() : base() { }
		public override ActionErrorConfig.ERROR CanExecute(bool ignoreAggroMelee = false)
		{
			// CanUse runs first, so its errors take precedence: a dead node whose skill is on
			// cooldown reports NODE_DEAD, and tactical points are checked only after everything
			// else passes.
			ActionErrorConfig.ERROR err = CanUse(ignoreAggroMelee);
			if(err != ActionErrorConfig.ERROR.NONE)
				return err;
			err = CanDoAction();
			if(err != ActionErrorConfig.ERROR.NONE)
				return err;
			err = CheckTacticalPoint();
			if(err != ActionErrorConfig.ERROR.NONE)
				return err;
			return ActionErrorConfig.ERROR.NONE;
		}
		public override ActionErrorConfig.ERROR CanUse(bool ignoreAggroMelee = false)
		{
			if(SearchAllConstraints.Dead(GetNodeSkillable()))
				return ActionErrorConfig.ERROR.NODE_DEAD;
			ActionErrorConfig.ERROR err = CheckNbUseInTurn();
			if(err != ActionErrorConfig.ERROR.NONE)
				return err;
			err = CheckCooldown();
			if(err != ActionErrorConfig.ERROR.NONE)
				return err;
			err = CheckEquipment();
			if(err != ActionErrorConfig.ERROR.NONE)
				return err;
			// ignoreAggroMelee skips only the melee aggro check; every other check still applies.
			if(!ignoreAggroMelee)
			{
				err = CheckMeleeAggro();
				if(err != ActionErrorConfig.ERROR.NONE)
					return err;
			}
			return ActionErrorConfig.ERROR.NONE;
		}
		/// <summary>
		/// All three overloads return NONE, so ISkillInfo.CanTarget always accepts the target for
		/// this class.
		/// </summary>
		protected override ActionErrorConfig.ERROR CanTarget(INodeSkillable nodeSkillable) { return ActionErrorConfig.ERROR.NONE; }
		protected override ActionErrorConfig.ERROR CanTarget(INodeDestroyable nodeDestroyable) { return ActionErrorConfig.ERROR.NONE; }
		protected override ActionErrorConfig.ERROR CanTarget(INodeBuffable nodeBuffable) { return ActionErrorConfig.ERROR.NONE; }
	}
}
