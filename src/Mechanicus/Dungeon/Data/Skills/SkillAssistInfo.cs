/*
 * Adds distance rules to targeting for an assist skill. A target passes only if the base checks
 * pass, it stands near the centre of its active, alive enemies, and no active, alive
 * NodeNecronCryptek ally is within 5 units of it. CanTarget computes the enemy centre and how far
 * the target's walkable grid reaches from it, then hands the cryptek check to IsNearCryptek.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.PathFinding;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillAssistInfo : SkillInfoDefault
    {
        public SkillAssistInfo () : base ()
        {
        }

        /// <summary>
        /// Worked case: enemies at (0,0,0) and (4,0,0) give a centre of (2,0,0); if the farthest
        /// walkable node is 10 from it, the target must be less than 5 from the centre. Both
        /// distance failures return WRONG_DISTANCE, so a caller cannot tell them apart.
        /// </summary>
        protected override ActionErrorConfig.ERROR CanTarget (INodeDestroyable nodeDestroyable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget (nodeDestroyable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            // The enemies are looked up relative to the target, so the centre is built from the
            // target's opponents.
            IList<INodeDestroyable> battleEnemies = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive (nodeDestroyable);
            Vector3 centerBattleEnemies = Vector3.zero;
            foreach (INodeDestroyable enemy in battleEnemies) {
                centerBattleEnemies += enemy.Position;
            }
            centerBattleEnemies = centerBattleEnemies / battleEnemies.Count;
            // Only walkable nodes of the grid the target stands on count, and that grid is found
            // by reading the target as an INodeControllable.
            List<GridNode> gridNodes = BattleManager.GridManager.GetGrid ((nodeDestroyable as INodeControllable).GetGrid ()).GetNodes ().Where (p => p.Walkable).ToList ();
            float distanceMax = 0.0f;
            foreach (GridNode gridNode in gridNodes) {
                float distanceBattleEnemiesCenterAlly = Vector3.Distance (centerBattleEnemies, gridNode.Position);
                if (distanceBattleEnemiesCenterAlly > distanceMax) {
                    distanceMax = distanceBattleEnemiesCenterAlly;
                }
            }
            // The limit is half the largest walkable distance from the centre, so it scales with
            // the size of the grid instead of being a fixed number.
            bool nearBattleEnemies = Vector3.Distance (centerBattleEnemies, nodeDestroyable.Position) < (distanceMax / 2.0f);
            if (!nearBattleEnemies) {
                return ActionErrorConfig.ERROR.WRONG_DISTANCE;
            }
            if (IsNearCryptek (nodeDestroyable)) {
                return ActionErrorConfig.ERROR.WRONG_DISTANCE;
            }
            return ActionErrorConfig.ERROR.NONE;
        }

        /// <summary>
        /// Returns true when the nearest active, alive NodeNecronCryptek on the target's player
        /// side is strictly less than 5 units away. If that player has no such cryptek, it returns
        /// false straight away.
        /// </summary>
        protected bool IsNearCryptek (INodeDestroyable nodeDestroyable)
        {
            IList<INodeControllable> list = SearchINodeControllableFactory.GetAllAllyActiveAlive (nodeDestroyable.GetPlayer ());
            List<GridNode> values = list.ToList ().FindAll ((INodeControllable n) => n is NodeNecronCryptek).ConvertAll ((INodeControllable n) => n.GridNode);
            if (values.Count <= 0) {
                return false;
            }
            // Starting at float.MaxValue means the first cryptek's distance always becomes the
            // current minimum.
            float distance = float.MaxValue;
            foreach (GridNode gridNode in values) {
                float newDistance = Vector3.Distance (nodeDestroyable.Position, gridNode.Position);
                if (newDistance < distance) {
                    distance = newDistance;
                }
            }
            if (distance < 5) {
                return true;
            }
            return false;
        }
    }
}
