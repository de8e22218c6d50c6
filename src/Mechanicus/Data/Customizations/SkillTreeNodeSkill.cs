/*
 * A node holding one Skill asset, plus a runtime SkillInstance built from it at Initialize with a
 * blank entity. CanAddPoint allows at most one point and only while the node is unlocked.
 * GetSkillInstance rebinds the single instance to the given skillable on each call.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;
using SkillInstance = Mechanicus.Dungeon.Data.Skills.SkillInstance;

namespace Mechanicus.Data.Customizations
{
	public class SkillTreeNodeSkill : SkillTreeNode
	{
		[SerializeField]
		Skill skill;
		ISkill skillInstance;

		public override void Initialize(SkillTree skillTree, SkillTreeBranch skillTreeBranch, SkillTreeNodeData data)
		{
			base.Initialize(skillTree, skillTreeBranch, data);
			skillInstance = new SkillInstance(skill);
			skillInstance.Initialize(null, EntityEmpty.blank);
		}

		public bool CanAddPoint()
		{
			if (GetSpentPoint() > 0)
				return false;

			if (!unlocked)
				return false;
			
			return true;
		}
		
		public bool AddPoint()
		{
			// No checks here; the one-point and unlocked limits live in CanAddPoint.
			AddPointSpent();
			
			return true;
		}

		public Skill GetSkillRef()
		{
			return skill;
		}
		
		public ISkill GetSkillInstance(ISkillable skillable)
		{
			// The same instance is returned on every call, so references held by earlier callers
			// now see the new skillable.
			skillInstance.UpdateSkillable(skillable);
			return skillInstance;
		}
	}
}
