/*
 * Puts a NodeNecronDeathMark on overwatch: it sets the overwatch flag in its data and stores the
 * direction captured at construction as lookAtDir, replacing any earlier direction.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectNodeNecronDeathMarkOverwatchActive : GameEffectItem<NodeNecronDeathMark> {
        private Vector3 direction;

        public GameEffectNodeNecronDeathMarkOverwatchActive(NodeNecronDeathMark nodeNecronDeathMark, Vector3 direction) : base(nodeNecronDeathMark) {
            this.direction = direction;
        }
        
        public override void Apply() {
            item.data.overwatch = true;
            item.data.lookAtDir = direction;
        }
    }
}
