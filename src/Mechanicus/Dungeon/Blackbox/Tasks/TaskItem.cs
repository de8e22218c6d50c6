using System;
using Random = UnityEngine.Random;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskItem<T> : Task
    {
        protected T item;

        protected TaskItem() : base()
        {

        }

        protected TaskItem(T item) : base()
        {
            this.item = item;
        }

        public override string ToString()
        {
            return base.GetType() + " item: " + item + "\ncreator:" + this.creator;
        }
    }
}
