/*
 * Records one skill use from values an execute task computes, in a fixed order. First it queues
 * the skill use action, plus an action-done action for a controllable node using an ACTION-type
 * skill. Then it queues any tactical point spend, and finally it runs the equipment use task. In
 * the ROOM test mode with infinite turns, Mechanicus-faction nodes skip the skill and equipment
 * parts but still spend tactical points.
 */
using System.Collections;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public class TaskINodeSkillableSkillUse : TaskINodeSkillableSkill {
		protected float 		nbUse;
		protected int 			nbUseInTurn;
		protected int 			nbUseTotal;
		protected int 			tacticalPoint;
		bool 					displayVfxSpendTacticalPoint;
		/// <summary>
		/// useSkill and useEquipment can be cleared inside Execute, so they may differ from the
		/// constructor arguments.
		/// </summary>
		bool 					useSkill;
		bool 					useEquipment;
		int 					nbUseEquipment;

		public TaskINodeSkillableSkillUse () {}

		public TaskINodeSkillableSkillUse (INodeSkillable nodeSkillable, ISkill skill, float nbUse, int nbUseInTurn, int nbUseTotal, int tacticalPoint, bool displayVfxSpendTacticalPoint, bool useSkill, bool useEquipment, int nbUseEquipment)  : base (nodeSkillable, skill) {
			this.nbUse = nbUse;
			this.nbUseInTurn = nbUseInTurn;
			this.nbUseTotal = nbUseTotal;
			this.tacticalPoint = tacticalPoint;
			this.displayVfxSpendTacticalPoint = displayVfxSpendTacticalPoint;
			this.useSkill = useSkill;
			this.useEquipment = useEquipment;
			this.nbUseEquipment = nbUseEquipment;
		}

		public override IEnumerator Execute () {

            if (DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM && item.GetPlayer ().Faction.type == Faction.TYPE.MECHANICUS && BattleManager.room.GetComponent<RoomTest> ().infiniteTurn) {
				useSkill = false;
				useEquipment = false;
			}

			if (useSkill) {
				yield return UseSkill ();
			}
			// A cost of 0 queues no spend action. A nonzero cost is queued even when the skill use
			// was skipped.
			if (tacticalPoint != 0) {
				AddAction (new ActionNodePlayerTacticalPointSpend (item.GetNodePlayer (), item, tacticalPoint, displayVfxSpendTacticalPoint));
            }
			if (useEquipment) {
				yield return UseEquipment ();
			}
		}

		protected virtual IEnumerator UseSkill ()
		{
			AddAction (new ActionINodeSkillableUse (item, skill, nbUse, nbUseInTurn, nbUseTotal));
			// The skill must carry a SkillBehaviourType, as the result is used without a null
			// check.
			if (skill.Get<SkillBehaviourType> ().Is (SkillBehaviourType.TYPE.ACTION)) {
				INodeControllable nodeControllable = item as INodeControllable;
				if (nodeControllable != null) {
					AddAction (new ActionINodeControllableActionDo (nodeControllable));
				}
			}
			yield break;
		}
		
		protected virtual IEnumerator UseEquipment ()
		{
			// nbUseEquipment is 0 after a blessed base attack, so the equipment task still runs
			// but with no uses.
			yield return Execute (new TaskIEquipmentUse (skill.GetEquipment (), skill, nbUseEquipment));
		}

		protected override string AddToStringInfo ()
		{
			return item + " " + skill + " " + skill.GetRefSkill ();
		}
	}
}
