/*
 * Behavior Designer shared variable holding a list of INodeDestroyable; a plain list converts
 * implicitly into a new wrapper holding it.
 */
using System;
using System.Collections.Generic;

namespace BehaviorDesigner.Runtime
{
	[Serializable]
	public class  SharedListINodeDestroyable : SharedVariable<List<global::Mechanicus.Dungeon.Entities.INodeDestroyable>> 
	{ 
		public static implicit operator SharedListINodeDestroyable(List<global::Mechanicus.Dungeon.Entities.INodeDestroyable> value) { return new SharedListINodeDestroyable { Value = value }; }
	}
}
