/*
 * Base for instant tasks that add or remove a buff's effect on a buffable node. Subclasses read
 * nodeBuffable and buff in Execute. Both can be given to the constructor or set later through the
 * two setters.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskBuff<T> : Task, ITaskInstant, ITaskBuff where T : Buff
    {
        protected INodeBuffable nodeBuffable;
        protected T buff;

        protected TaskBuff()
        {
        }

        protected TaskBuff(INodeBuffable nodeBuffable, T buff)
        {
            this.nodeBuffable = nodeBuffable;
            this.buff = buff;
        }

        public void SetNodeBuffable(INodeBuffable nodeBuffable)
        {
            this.nodeBuffable = nodeBuffable;
        }

        public void SetBuff(Buff buff)
        {
            // The as cast stores null, without throwing, when the passed buff is not of type T.
            this.buff = buff as T;
        }
    }
}
