/*
 * Base class for steps that hold a typed target in item for subclasses to act on.
 */
namespace Mechanicus.Dungeon.Timelines
{
    public abstract class StepItem<T> : Step
    {
        protected T item;

        protected StepItem(T item) : base()
        {
            this.item = item;
        }
    }
}
