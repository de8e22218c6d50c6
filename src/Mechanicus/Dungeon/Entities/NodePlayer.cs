/*
 * Puts a player on a grid node: the component forwards position, grid and rendering queries to the
 * Node it caches in Prepare and keeps the player's state in NodePlayerData, which Initialize sets
 * up. Statistics are tracked only for Mechanicus players: they are started in the data's Init,
 * updated each frame here, and stopped on destruction or when the data is replaced. For saving it
 * exposes two items, its own data and then the Node's data, and Inject restores them by that same
 * index order.
 */
using BehaviorDesigner.Runtime;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Saves;
using System.Collections.Generic;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.HUD;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class NodePlayer : SerializedMonoBehaviour, IPreparable, IInitializable, INodeBuffable, ISaveable, INodeAttributable, INodePlayer, INode, IAttributable
    {
        [HideInInspector] public Node Node { get; private set; }
        [OdinSerialize, BoxGroup("Data"), HideLabel, DisableInEditorMode, DisableInPlayMode] public NodePlayerData data = new NodePlayerData();

        private void Update()
        {
            // statistics is created in Init, so this check skips frames before initialization.
            if (data != null && data.statistics != null && data.player.Faction.type == Faction.TYPE.MECHANICUS)
            {
                data.statistics.Update();
            }
        }

        private void OnDestroy()
        {
            ((INode)this).Despawn();

            // Matches Init, which starts listening only for Mechanicus players.
            if (data.player.Faction.type == Faction.TYPE.MECHANICUS)
            {
                data.statistics.EndListen();
            }
        }

        Node INode.Get()
        {
            return Node;
        }

        object INode.Data
        {
            get => data;

            set
            {
                // Stops the outgoing statistics from listening before the replacement takes over.
                if (data != null && data.statistics != null)
                {
                    data.statistics.EndListen();
                }

                data = value as NodePlayerData;
            }
        }

        Transform INode.GetPivot()
        {
            return Node.pivot;
        }

        GridNode INode.GridNode
        {
            get => Node.data.GetGridNode();
            set => Node.data.SetGridNode(value);
        }
        
        IEnumerable<GridNode> INode.GetGridNodes()
        {
            return Node.data.GetGridNodes();
        }
        
        IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode)
        {
            return Node.data.GetGridNodes(gridNode);
        }

        Vector3 INode.Position
        {
            get => Node.data.GetPosition();
            set => Node.data.SetPosition(value);
        }

        int INode.GetSize()
        {
            return Node.size;
        }

        NodeRenderer3D INode.GetNodeRenderer()
        {
            return Node.nodeRenderer;
        }

        void INode.RefreshSearch()
        {
            INodeBuffables.Add(this);
        }

        void INode.Despawn()
        {
            INodeBuffables.Remove(this);
        }

        /// <summary>
        /// The name is ignored; every point is this object's transform.
        /// </summary>
        Transform INode.GetPoint(string name)
        {
            return transform;
        }

        Vector3 INode.GetCenterPosition()
        {
            return Node.Position + Node.GetCenterOffset();
        }

        void IPreparable.Prepare()
        {
            Node = GetComponent<Node>();
        }

        void IInitializable.Initialize()
        {
            data.Init(this);
        }

        NodePlayer INodePlayer.GetNodePlayer()
        {
            return this;
        }

        public Player GetPlayer()
        {
            return data.player;
        }

        AttributeModifierContainer IAttributable.GetAttributes()
        {
            return data.attributes;
        }

        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }

        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            yield return data;
            yield return Node.data;
        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // The incoming object's Inject runs first with the current data as the old side,
                // so it can copy runtime-only state across before this.data is replaced.
                data.Inject(this.data, data);
                this.data = data as NodePlayerData;
            }

            if (index == 1)
            {
                data.Inject(Node.data, data);
                Node.data = data as NodeData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            // Node is set only by Prepare, so an unprepared player is not saved.
            return Node != null;
        }
    }
}
