namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	/// <summary>
	/// A single state change that an action applies; it takes effect only when Apply is called.
	/// </summary>
	public interface IGameEffect
	{
		void Apply();
	}
}
