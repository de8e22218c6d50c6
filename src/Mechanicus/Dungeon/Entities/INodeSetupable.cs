/*
 * One-call setup from an entity; the contravariant T lets a setup for a base entity type stand in
 * for a derived one.
 */
using Mechanicus.Data.Entities;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeSetupable<in T> where T : IEntity
    {
        // =============== METHODS ================

        void Setup(T entity);
    }
}
