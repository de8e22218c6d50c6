/*
 * Aggro-target buff that keeps its target as a serialized Guid string and turns it back into a
 * node through SearchNodeFactory on every read.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffAggroTarget : Buff, IBuffSingleton, IBuff
	{
		[SerializeField]
		private string targetGuid;

		public INodeDestroyable Target
		{
			get
			{
				// A null string maps to Guid.Empty, and a non-null string that is not a valid Guid
				// makes the Guid constructor throw.
				System.Guid guid = ((targetGuid != null) ? new System.Guid(targetGuid) : System.Guid.Empty);
				return SearchNodeFactory.GetNode<INodeDestroyable>(guid);
			}
			set
			{
				targetGuid = value.Get().UniqueId.GetGuid().ToString();
			}
		}

		public override object Clone()
		{
			BuffAggroTarget buffAggroTarget = (BuffAggroTarget)base.Clone();
			buffAggroTarget.targetGuid = targetGuid;
			// Every clone counts down at END_TURN, whatever the source's decreaseBehaviour is.
			buffAggroTarget.decreaseBehaviour = DECREASE_BEHAVIOUR.END_TURN;
			return buffAggroTarget;
		}
	}
}
