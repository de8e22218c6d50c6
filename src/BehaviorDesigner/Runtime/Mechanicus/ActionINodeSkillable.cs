/*
 * Base behavior-tree action that, on start, finds the INodeSkillable to act on, first on its own
 * GameObject.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus {
    [TaskCategory("Mechanicus")]
    public abstract class ActionINodeSkillable : ActionTask {
        protected INodeSkillable nodeSkillable;
        public SharedGameObject sharedNodeControllable;

        public override void OnStart() {
            base.OnStart();
            this.nodeSkillable = this.gameObject.GetComponent<INodeSkillable>();

            // The shared GameObject is a fallback only; if both lack the component, nodeSkillable
            // stays null for subclasses.
            if (this.nodeSkillable == null && this.sharedNodeControllable.Value!=null) {
                this.nodeSkillable= sharedNodeControllable.Value.GetComponent<INodeSkillable>();
            }
        }
    }
}
