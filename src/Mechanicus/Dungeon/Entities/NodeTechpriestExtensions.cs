/*
 * Tells whether a techpriest has mechalegs from its animator: true only when the Stance float
 * parameter is approximately 3.
 */
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;

using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public static class NodeTechpriestExtensions
    {
        public static bool HasMechalegs(this NodeTechpriest nodeTechpriest)
        {
            return Mathf.Approximately(nodeTechpriest.model.Animator.GetFloat("Stance"), 3);
        }
    }
}
