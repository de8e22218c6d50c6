/*
 * Represents a dungeon entity that joins the Search registries for buffable, destroyable and
 * tactical-point collectable nodes, and owns an overwatch area trigger aimed at the player.
 * RefreshAreaTrigger takes any earlier trigger out of Search.IAreaTriggers and builds a new one.
 * It runs a target search with the synaptic disintegrator skill's default target info, from the
 * node position toward data.lookAtDir. It drops the cells BFS-connected to the entity's own grid
 * node and gives the remaining cells to the trigger. Despawn undoes every registration, including
 * the trigger's, and the interface members read and write fields of NodeNecronDeathMarkData.
 */
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    using Data = Mechanicus.Data.Entities.NecronDeathMark;
    using DataBase = Mechanicus.Data.Entities.NecronDeathMarkDataBase;

    public sealed class NodeNecronDeathMark : NodeControllable<NodeNecronDeathMarkData, Data, DataBase, NodeNecronDeathMark>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable
    {
        /// <summary>
        /// Null until RefreshAreaTrigger first runs; each refresh replaces it with a new instance,
        /// and DeactiveOverwatchArea unregisters it without clearing the field.
        /// </summary>
        [ShowInInspector]
        private NodeNecronDeathMarkShootTrigger     overwatchArea;

        public NodeNecronDeathMark() : base()
        {
        }


        /// <summary>
        /// Adds the entity to three registries after the base refresh; Despawn removes it from the
        /// same three.
        /// </summary>
        public override void RefreshSearch()
        {
            base.RefreshSearch();
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }
        
        public NodeNecronDeathMarkShootTrigger GetOverwatchArea()
        {
            return overwatchArea;
        }
        
        public void RefreshAreaTrigger()
        {
            if (overwatchArea != null)
            {
                // The old trigger is taken out before a new one is made, so only the newest
                // instance stays registered.
                Search.IAreaTriggers.Remove(overwatchArea);
            }
            overwatchArea = new NodeNecronDeathMarkShootTrigger(this, DungeonManager.GetMechanicus().GetPlayer());
            // The trigger is registered before SetGridNodes below gives it its cells.
            Search.IAreaTriggers.Add(overwatchArea);

            
            // The searched range comes from the target behaviour of the synaptic disintegrator
            // skill held in the entity data.
            ISkill synaptic = data.skills.Get(SkillBehaviourTag.TAG.SYNAPTIC_DISINTEGRATOR);
            TargetDestroyableSearch targetDestroyableSearch = new TargetDestroyableSearch(this, synaptic .Get<SkillBehaviourTarget>().GetDefaultInfo());
            targetDestroyableSearch.SetOrigin(Node.Position);
            // The look-at point is the node position offset by lookAtDir; with the default zero
            // vector it equals the origin.
            targetDestroyableSearch.SetLookAt(Node.Position + data.lookAtDir);
            targetDestroyableSearch.SearchTarget(true);

            // Cells in the BFS-connected set of the entity's own grid node are removed from the
            // search result, so they never become part of the overwatch area.
            targetDestroyableSearch.GetNodes().RemoveWhere(gridNode=>
            {
                if (((ZenveVik.Utils.BFS.IBFSNode<GridNode>)Node.data.GetGridNode()).GetBFSConnectedNodes().Contains(gridNode))
                {
                    return true;
                }

                return false;
            });
            
            // SetGridNodes copies the set into a list and records each cell's position.
            overwatchArea.SetGridNodes(targetDestroyableSearch.GetNodes());

        }

        /// <summary>
        /// Only unregisters the trigger; the field keeps the instance, so GetOverwatchArea still
        /// returns it and a later RefreshAreaTrigger replaces it.
        /// </summary>
        public void DeactiveOverwatchArea()
        {
            if (overwatchArea != null)
            {
                Search.IAreaTriggers.Remove(overwatchArea);
            }
        }

        #region EntityController

        protected override void Prepare()
        {
        }

        protected override void Initialize()
        {
            // data.Initialize also replaces the buff container with an empty one.
            data.Initialize(this);
        }

        protected override bool CanUseTacticalPoint()
        {
            return false;
        }

        /// <summary>
        /// Mirrors RefreshSearch and also unregisters the overwatch trigger if one was ever
        /// created.
        /// </summary>
        protected override void Despawn()
        {
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.INodeTacticalPointCollectables.Remove(this);

            if (overwatchArea != null)
            {
                Search.IAreaTriggers.Remove(overwatchArea);
            }
        }

        #endregion
        #region INodeDestroyable
        string INodeDestroyable.GetName()
        {
            return data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return data.life;
        }

        bool INodeDestroyable.IsDestroyable()
        {
            return data.isActive;
        }


        int INodeDestroyable.GetRandomHpDamageWhenInit()
        {
            return data.entity.baseData.randomHpDamage;
        }

        int INodeDestroyable.GetArmorWhenInit()
        {
            return data.GetArmor();
        }

        EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
        {
            return data.GetArmorType();
        }

        /// <summary>
        /// Allows a single revival: any earlier Revive blocks it, otherwise data.isRevivable
        /// decides. With isRevivable true, revivedTimes 0 gives true; after one Revive it is 1 and
        /// the answer is false.
        /// </summary>
        bool INodeDestroyable.IsReviveable()
        {
           
                if (data.revivedTimes > 0)
                {
                    return false;
                }

                return data.isRevivable;
        }

        bool INodeDestroyable.IsMetalic()
        {
            return data.isMetalic;
        }

        bool INodeDestroyable.HasBlood()
        {
            return data.hasBlood;
        }

        void INodeDestroyable.Revive()
        {
            // Only counts the revival, which IsReviveable and GetRevivedTimes read.
            data.revivedTimes++;
        }

        void INodeDestroyable.Die()
        {
        }

        bool INodeDestroyable.CanDespawn()
        {
            return true;
        }

        int INodeDestroyable.GetRevivedTimes()
        {
            return data.revivedTimes;
        }
        
        int INodeDestroyable.ReviveCountdown
        {
            get => data.reviveCountdown;
            set => data.reviveCountdown = value;
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            // Hit points are the renderer points found under the _HIT_ key, yielded lazily.
            foreach (var point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }
        
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // Takes the first _HIT_ point; LINQ First throws InvalidOperationException when the
            // renderer has none.
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            return new ActionINodeDestroyableKilledDefault(this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
        {
            return new ActionINodeDestroyableDisintegrateDefault(this);
        }
        #endregion
        #region INodeBuffable
        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }
        #endregion
        #region INodeTacticalPointCollectable

        bool INodeTacticalPointCollectable.Active
        {
            // Mirrors the controllable's active state; assignments are ignored.
            get => ((INodeControllable)this).IsActive();
            set { }
        }

        void INodeTacticalPointCollectable.Reset()
        {
        }
        
        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Collectable only when health is exactly zero and points remain. With Setup's values,
            // health 0 and tacticalPoint 1 gives true; after collecting, tacticalPoint 0 gives
            // false.
            if (data.life.Get(EntityLife.TYPE.HEALTH) != 0)
            {
                return false;
            }
            
            if (data.tacticalPoint == 0)
            {
                return false;
            }

            return true;
        }

        void INodeTacticalPointCollectable.Collect(int nb)
        {
            // The upper bound is the current value, so Collect can only lower it: tacticalPoint 1
            // with nb 3 gives -2, clamped to 0; a negative nb such as -2 gives 3, clamped back to
            // 1.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint -nb, 0, data.tacticalPoint);
        }
        
        public void Refill(int nb)
        {
            // Capped by tacticalPointMax: from 0 with a max of 1, Refill(5) gives 5, clamped to 1.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint +nb, 0, data.tacticalPointMax);
        }
        
        int INodeTacticalPointCollectable.GetTacticalPoint()
        {
            return data.tacticalPoint;
        }
        int INodeTacticalPointCollectable.GetTacticalPointMax()
        {
           return data.tacticalPointMax;
        }
        

        IEnumerable<Transform> INodeTacticalPointCollectable.GetHitPoints()
        {
            
            // Same _HIT_ points as the destroyable hit points.
            foreach (var point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }

        bool INodeTacticalPointCollectable.IsProps()
        {
            return false;
        }

        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
            return 1;
        }
        #endregion
        protected override ITaskLoadData GetLoadTask()
        {
            return new TaskLoadDataNodeNecronDeathMark(this);
        }
    }
}
