/*
 * Base behavior-tree action that, on start, caches the NodeScarabs component of the shared
 * selected-scarab GameObject, which must be set beforehand.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus {
    [TaskCategory("Mechanicus")]
    public abstract class ActionNodeScarabs : ActionTask {
        public SharedGameObject sharedScarabSelected;
        protected NodeScarabs nodeScarab;

        public override void OnStart() {
            base.OnStart();

            this.nodeScarab = this.sharedScarabSelected.Value.GetComponent<NodeScarabs>();
        }
    }
}
