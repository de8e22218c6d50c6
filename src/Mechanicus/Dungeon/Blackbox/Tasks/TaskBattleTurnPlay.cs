/*
 * Empty abstract base shared by the player and AI turn tasks.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskBattleTurnPlay : Task
    {
        protected TaskBattleTurnPlay() { }        
    }
}
