/*
 * Base for conditions on a skillable node, found at start on the tree's own GameObject or else on
 * the shared GameObject.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus")]
	public abstract class ConditionalINodeSkillable : Conditional
	{
		protected INodeSkillable nodeSkillable;
		public SharedGameObject sharedNodeControllable;
		public bool debug;

		public override void OnStart()
		{
			base.OnStart();
			nodeSkillable = gameObject.GetComponent<INodeSkillable>();
			if (nodeSkillable == null && sharedNodeControllable.Value != null)
			{
				// If neither has one, nodeSkillable stays null for subclasses to handle.
				nodeSkillable = sharedNodeControllable.Value.GetComponent<INodeSkillable>();
			}
		}

		protected void Debug(string message)
		{
		}
	}
}
