/*
 * Defensive-matrix buff that stores a dodge percentage and a target. The target is kept as a
 * hidden serialized Guid string and resolved through SearchNodeFactory on every read.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffDefensiveMatrix : Buff
	{
		[SerializeField]
		[HideInInspector]
		private string targetGuid;

		public float dodgePercent = 100f;

		public INodeSkillable Target
		{
			get
			{
				// A null string maps to Guid.Empty, and a malformed non-null string makes the Guid
				// constructor throw.
				System.Guid guid = ((targetGuid != null) ? new System.Guid(targetGuid) : System.Guid.Empty);
				return SearchNodeFactory.GetNode<INodeSkillable>(guid);
			}
			set
			{
				targetGuid = value.Get().UniqueId.GetGuid().ToString();
			}
		}

		public override object Clone()
		{
			BuffDefensiveMatrix obj = (BuffDefensiveMatrix)base.Clone();
			obj.targetGuid = targetGuid;
			// Every clone counts down on TIMELINE_TURN, whatever the source's setting is.
			obj.decreaseBehaviour = DECREASE_BEHAVIOUR.TIMELINE_TURN;
			obj.dodgePercent = dodgePercent;
			return obj;
		}
	}
}
