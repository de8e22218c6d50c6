/*
 * Generic action base that stores one item of type T, set at construction, for subclasses to use.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public abstract class ActionItem<T> : Action
    {
        protected T item;

        protected ActionItem(T item)
        {
            this.item = item;
        }
    }
}
