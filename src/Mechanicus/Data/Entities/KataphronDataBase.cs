/*
 * Adds the cognition cost that Kataphron reports for deployment to the shared unit data, and marks
 * the type as KATAPHRON and as a troop.
 */
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    [CreateAssetMenu(menuName = "Entities/Kataphron/Base")]
    public class KataphronDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public int cognitionPointCostDeployment;


        public override TYPE GetEntityType()
        {
            return TYPE.KATAPHRON;
        }

        public override bool IsTroop()
        {
            return true;
        }
    }
}
