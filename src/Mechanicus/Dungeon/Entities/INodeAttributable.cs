using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// A node owned by a player whose attribute modifiers can be read (characteristics, hit
    /// calculations).
    /// </summary>
    public interface INodeAttributable : INodePlayer, IAttributable
    {
    }
}
