/*
 * Ends the node's turn at once by applying the turn-end game effect in the same update, with no
 * routine or timeline wait.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus/Character/State")]
	public class ActionINodeControllableForceEndTurn : ActionINodeSkillable
	{
		public override TaskStatus OnUpdate()
		{
			INodeControllable controllable = nodeSkillable as INodeControllable;
			// A node that is not controllable succeeds without any effect.
			if (controllable == null)
				return TaskStatus.Success;

			new GameEffectINodeControllableTurnEnd(controllable).Apply();
			return TaskStatus.Success;
		}
	}
}
