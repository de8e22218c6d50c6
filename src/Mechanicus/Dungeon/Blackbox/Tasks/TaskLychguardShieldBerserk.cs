/*
 * Toggles a lychguard's berserk buff around half health and plays a matching camera and VFX
 * sequence. A dead lychguard gets nothing. Below 50% health without the buff, the buff is added;
 * above 50% with the buff, it is removed. Each change is followed by a wait, a camera centering, a
 * VFX at the lychguard's center and a final wait.
 */
using Mechanicus.Data;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskLychguardShieldBerserk : Task
	{
        private NodeNecronLychguardShield lychguard;
        /// <summary>
        /// The same lychguard seen through its INodeBuffable and INode views, used for the buff
        /// lookup and the center position.
        /// </summary>
        private INodeBuffable nodeBuffable;
		private INode node;
		public TaskLychguardShieldBerserk(NodeNecronLychguardShield lychguard) : base()
        {
            this.lychguard = lychguard;
            nodeBuffable = lychguard;
			node = lychguard;
		}

		public override IEnumerator Execute()
		{
			if (Helpers.SearchAllConstraints.Dead(lychguard))
				yield break;
			int hpmax = lychguard.data.life.GetMax(EntityLife.TYPE.HEALTH);
			int hp = lychguard.data.life.Get(EntityLife.TYPE.HEALTH);
			BuffLychguardBerserk buff = nodeBuffable.GetBuffs().Get<BuffLychguardBerserk>();
			// Float division keeps the ratio exact. A ratio of exactly 0.5 matches neither branch,
			// so 5 of 10 HP leaves the current state unchanged.
			if ((float)hp / (float)hpmax < 0.5f && buff == null)
			{
				yield return Execute(new TaskINodeBuffableAdd(lychguard, AssetLibrary.Get<EntityLibrary>().entityConfig.buffUpdateLychguardSpearBerserk));
				AppendStep(new StepWait(1.5f));
				AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, lychguard.transform.position));
				AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().lychguardRageStart, node.GetCenterPosition()));
				AppendStep(new StepWait(1f));
			}
			else if((float)hp / (float)hpmax > 0.5f && buff != null)
			{
				yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, buff));
				AppendStep(new StepWait(1.5f));
				AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, lychguard.transform.position));
				AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericDebuffAdded, node.GetCenterPosition()));
				AppendStep(new StepWait(1f));
			}
        }
	}
}
