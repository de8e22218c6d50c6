/*
 * Joins the controllable and skillable node contracts into one type for playable nodes, and adds a
 * display name.
 */
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodePlayable : INodeControllable, INodeSkillable
    {
        // =============== METHODS ================

        string GetName();
    }
}
