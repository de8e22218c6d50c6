/*
 * Base types for deferred state changes: constructors only store inputs, and state changes only
 * when Apply runs; the generic variant keeps one target item.
 */
namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public abstract class GameEffect : IGameEffect
	{
		public abstract void Apply();
	}

	public abstract class GameEffectItem<T> : GameEffect
	{
		protected T item;

		protected GameEffectItem(T item)
		{
			this.item = item;
		}
	}
}
