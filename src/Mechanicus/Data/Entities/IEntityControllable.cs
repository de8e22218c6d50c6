/*
 * An entity that also exposes a controllable node and a size; GetName re-declares the IEntity
 * member.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public interface IEntityControllable : IEntity
    {
        INodeControllable GetNodeControllable();

        string GetName();

        int GetSize();
    }
}
