/*
 * A controllable turn for a Ctan node that records which of three actions it performs. It is shown
 * in the timeline only while the node's data marks it as activated.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox
{
    public class TurnEntityControllableCtan : TurnEntityControllable
    {
        public enum TYPE
        {
            SPAWN_FIREBALL_STATIC,
            ATTACK,
            SPAWN_FIREBALL_MOVEABLE
        }

        public TYPE type;

        private NodeNecronCtan nodeCtan;

        public TurnEntityControllableCtan(INodeControllable nodeControllable, TYPE type) : base(nodeControllable)
        {
            this.type = type;
        }

        protected override bool DisplayInTimeline()
        {
            if (GetNodeCtan().data.isActivated)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Casts NodeControllable to NodeNecronCtan once and keeps the result; if the cast gives
        /// null, it is tried again on the next call.
        /// </summary>
        public NodeNecronCtan GetNodeCtan()
        {
            if(this.nodeCtan == null)
            {
                this.nodeCtan = this.NodeControllable as NodeNecronCtan;
            }

            return this.nodeCtan;
        }
    }
}
