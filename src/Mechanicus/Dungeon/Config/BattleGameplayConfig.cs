using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Config
{
    /// <summary>
    /// Fixed battle rules: how distances are measured on the battlefield, how long a knocked-out
    /// necron takes to reanimate and how many deployment points random enemy spawns receive.
    /// </summary>
    public static class BattleGameplayConfig
    {
        public const int NB_TURN_TO_REANIMATE_NECRONS = 2;
        public const int BATTLE_DEPLOYMENT_CAPACITY = 12;
        public const int BATTLE_DEPLOYMENT_CAPACITY_IN_CONTAINER = 6;

        public static int GetNbTurnToReanimateNecrons() => NB_TURN_TO_REANIMATE_NECRONS;

        public static int GetBattleDeploymentCapacity() => BATTLE_DEPLOYMENT_CAPACITY;

        public static int GetBattleDeploymentCapacityInContainer() => BATTLE_DEPLOYMENT_CAPACITY_IN_CONTAINER;

        /// <summary>
        /// Distance on the ground plane; height is left to the callers' own constraints.
        /// </summary>
        public static float GetDistance(Vector3 a, Vector3 b)
        {
            return Vector2.Distance(new Vector2(a.x, a.z), new Vector2(b.x, b.z));
        }

        public static float GetDistance(INode a, INode b)
        {
            return GetDistance(a.GetCenterPosition(), b.GetCenterPosition());
        }
    }
}
