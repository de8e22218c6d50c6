/*
 * Plays a Mechanicus troop that uses KastelanRobotDataBase and NodeKastelanRobot: setup passes the
 * entity to the node's data, and refreshing asks the node to redo its search. It reports itself as
 * a troop and not Skitarii, and takes its name and cognition deployment cost from baseData.
 */
using FMODUnity;
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class KastelanRobot : EntityControllable<KastelanRobotDataBase,NodeKastelanRobot>, IEntityMechanicus
    {
        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            Node.RefreshSearch();
        }

        /// <summary>
        /// Returns the same unitName as the public GetName override, so both call paths agree.
        /// </summary>
        string IEntityControllable.GetName()
        {
            return baseData.unitName;
        }

        bool IEntityMechanicus.IsTroop()
        {
            return true;
        }

        bool IEntityMechanicus.IsSkitarii()
        {
            return false;
        }

        int IEntityMechanicus.GetCognitionDeploymentCost()
        {
            return baseData.cognitionPointCostDeployment;
        }


        public override string GetName()
        {
            return baseData.unitName;
        }
    }
}
