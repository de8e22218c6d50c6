/*
 * Wraps a TargetAction and a List<TargetAction> as shared variables. Each implicit conversion
 * builds a new wrapper whose Value is the given action or list.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class SharedTargetAction : SharedVariable<TargetAction>
	{
		public static implicit operator SharedTargetAction(TargetAction value) { return new SharedTargetAction { Value = value }; }
	}
	
	[Serializable]
	public class SharedListTargetAction : SharedVariable<List<TargetAction>>
	{
		public static implicit operator SharedListTargetAction(List<TargetAction> value)
		{
			return new SharedListTargetAction
			{
				Value = value
			};
		}
	}
}
