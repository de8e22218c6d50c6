namespace Mechanicus.Dungeon.Data.Buffs
{
    /// <summary>
    /// Marks a buff a buffable holds at most once, so it can be fetched by its type.
    /// </summary>
    public interface IBuffSingleton : IBuff
    {
    }
}
