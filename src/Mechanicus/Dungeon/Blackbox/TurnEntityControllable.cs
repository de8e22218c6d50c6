/*
 * Turn slot for one controllable node: it saves the node's GUID, resolves it back to the node on
 * Load, and hands out begin, main and end battle tasks built around itself. Its initiative is the
 * node's initiative attribute times 100, with a large one-off shift on the Necron side's first
 * execution during the first turn.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox
{
    public class TurnEntityControllable : TurnEntity
    {
        [SerializeField]
        string             nodeControllableGuid;
        INodeControllable nodeControllable;

        public TurnEntityControllable(INodeControllable nodeControllable)
        {
            NodeControllable = nodeControllable;

            // The cast binds before the multiply, so an attribute read as 7.5 would become 7, then
            // 700.
            initiative = (int)NodeControllable.GetAttributes().GetValue<AttributeInitiative>() * 100;
        }

        [ShowInInspector]
        public INodeControllable NodeControllable
        {
            get { return nodeControllable; }
            private set
            {
                nodeControllable = value;
                // Only the GUID string is saved; the setter needs a non-null node because it reads
                // the node's unique id.
                nodeControllableGuid = value.Get().UniqueId.GetGuid().ToString();
            }
        }

        protected override void Load()
        {
            // A null GUID string is looked up as Guid.Empty instead of being parsed; a malformed
            // string makes the Guid constructor throw FormatException.
            System.Guid guid = nodeControllableGuid != null ? new System.Guid(nodeControllableGuid) : System.Guid.Empty;
            nodeControllable = SearchNodeFactory.GetNode<INodeControllable>(guid);
        }

        public void SetInitiative(int value)
        {
            initiative = value;
        }

        protected override int GetInitiative(int nbExecution)
        {
            // Applies only for execution 0, so the sort in SetupTurnEntities, which asks with
            // int.MaxValue, never sees it. Example: initiative 700 with a constraint of 1 gives
            // 50700; with -1 it gives -49300.
            if ((nbExecution == 0) && (NodeControllable != null) && (NodeControllable.GetNodePlayer() == DungeonManager.GetNecron()))
            {
                int changeInitiative = SearchNodePlayerConstraints.GetInitiative();
                if (changeInitiative != 0 && BattleManager.TurnManager.GetTurnNumber() <= 1)
                    return initiative + (changeInitiative * 50000);
            }

            return base.GetInitiative(nbExecution);
        }

        protected override Task GetTaskBegin()
        {
            return new TaskBattleTurnEntityControllableBegin(this);
        }

        protected override Task GetTask()
        {
            return new TaskBattleTurnEntityControllable(this);
        }

        protected override Task GetTaskEnd()
        {
            return new TaskBattleTurnEntityControllableEnd(this);
        }

        public override string ToString()
        {
            return base.ToString() + " " + NodeControllable;
        }
    }
}
