using System.Collections.Generic;
using JetBrains.Annotations;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// A node that can be destroyed or revived, with its life, armour and hit points.
    /// </summary>
    public interface INodeDestroyable : INodeNoospherable, INodeAttributable
    {
        string GetName();
        EntityLife GetLife();
        
        /// <summary>
        /// This is used to generate an initial damage when the enemy will be in DungeonScene.
        /// </summary>
        int GetRandomHpDamageWhenInit();
        
        int GetArmorWhenInit();

        EntityControllableDataBase.ARMOR_TYPE GetArmorTypeWhenInit();

        /// <summary>
        /// True if it can be destroyed (for example, a STATUE can't be destroyed: no action).
        /// </summary>
        bool IsDestroyable();

        /// <summary>
        /// True if it can revive (canticle for example = requiem).
        /// </summary>
        bool IsReviveable();

        /// <summary>
        /// True if it's metalic (bullet V3 vs without).
        /// </summary>
        bool IsMetalic();

        bool HasBlood();

        /// <summary>
        /// The count of times this node has been revived.
        /// </summary>
        int GetRevivedTimes();

        /// <summary>
        /// Turns left before the node revives.
        /// </summary>
        int ReviveCountdown { get; set; }

        /// <summary>
        /// Revive this INodeDestroyable.
        /// </summary>
        void Revive();

        /// <summary>
        /// Kill the INodeDestroyable.
        /// </summary>
        void Die();

        bool CanDespawn();

        IEnumerable<Transform> GetHitPoints();

        /// <summary>
        /// Return the default hitpoint who should be the centrer of your INodeDestroyable body.
        /// You can use this point to found the direction of the given INodeDestroyable when you hit it.
        /// </summary>
        [CanBeNull]
        Transform GetDefaultHitPoint();

        /// <summary>
        /// The task and actions to run when the node is killed or disintegrated.
        /// </summary>
        ITaskINodeDestroyable GetTaskDisintegrated();

        ActionINodeDestroyableKilled GetActionKill();

        ActionINodeDestroyableDisintegrate GetActionDisintegrate();
    }
}
