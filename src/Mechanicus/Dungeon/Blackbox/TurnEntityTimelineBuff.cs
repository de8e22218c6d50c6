/*
 * Turn slot that counts down a buff on one node. It stays out of the timeline display, saves the
 * node as a GUID and resolves it in Load, and yields only an end task, and only once CanExecute
 * sees enough executions to reach nbRound.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox
{
    public class TurnEntityTimelineBuff : TurnEntity
    {
        [SerializeField]
        string      nodeBuffableGuid;
        INodeBuffable nodeBuffable;
        public readonly Buff buff;
        /// <summary>
        /// Number of executions after which the buff's end task is released.
        /// </summary>
        public readonly int nbRound;

        public TurnEntityTimelineBuff(INodeBuffable nodeBuffable, Buff buff, int initiative, int nbRound) : base(initiative)
        {
            NodeBuffable = nodeBuffable;
            this.buff    = buff;
            this.nbRound = nbRound;
        }

        [ShowInInspector]
        public INodeBuffable NodeBuffable
        {
            get { return nodeBuffable; }
            private set
            {
                nodeBuffable = value;
                nodeBuffableGuid = value.Get().UniqueId.GetGuid().ToString();
            }
        }

        protected override void Load()
        {
            System.Guid guid = nodeBuffableGuid != null ? new System.Guid(nodeBuffableGuid) : System.Guid.Empty;
            nodeBuffable = SearchNodeFactory.GetNode<INodeBuffable>(guid);
        }

        protected override bool CanExecute(int offsetExecution)
        {
            // Example: nbRound 3 with 2 executions and offset 1 gives 3, which is not below 3, so
            // the end task can be built; with offset 0 it gives 2 and the getters return null.
            int executionNb = nbExecuted + offsetExecution;

            if (executionNb >= nbRound)
                return true;

            return false;
        }

        protected override Task GetTaskBegin()
        {
            return null;
        }

        protected override Task GetTask()
        {
            return null;
        }

        protected override Task GetTaskEnd()
        {
            return new TaskBattleTurnEntityTimelineBuff(this);
        }

        protected override bool DisplayInTimeline()
        {
            return false;
        }
    }
}
