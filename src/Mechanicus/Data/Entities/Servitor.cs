/*
 * Sets up the servitor entity kind for the IEntityMechanicus side instead of IEntityNecron. The
 * component answers that interface's troop, skitarii and deployment-cost questions, and the cost
 * comes from its data asset. The asset stores that cost, reports the entity type, and also says it
 * is a troop.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using InspectorAttributes;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities
{
    public class Servitor : EntityControllable<ServitorDataBase, NodeServitor>, IEntityMechanicus
    {
        public Servitor()
        {
            
        }

        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            Node.RefreshSearch();
        }

        /// <summary>
        /// These explicit implementations can only be called through an IEntityMechanicus
        /// reference. This one returns true regardless of the asset, so it has to be kept in step
        /// with ServitorDataBase.IsTroop by hand.
        /// </summary>
        bool IEntityMechanicus.IsTroop()
        {
            return true;
        }

        bool IEntityMechanicus.IsSkitarii()
        {
            return false;
        }

        /// <summary>
        /// Reads the cost from the shared asset, so every servitor on one asset costs the same. A
        /// new asset starts at 0.
        /// </summary>
        int IEntityMechanicus.GetCognitionDeploymentCost()
        {
            return baseData.cognitionPointCostDeployment;
        }

        public override string GetName()
        {
            return baseData.unitName;
        }
    }


    [CreateAssetMenu(menuName = "Entities/Servitor/Base")]
    public class ServitorDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public int cognitionPointCostDeployment = 0;

        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.SERVITOR;
        }
        /// <summary>
        /// Returns true, the same as the component's IEntityMechanicus.IsTroop, which does not call
        /// this method.
        /// </summary>
        public override bool IsTroop()
        {
            return true;
        }
    }

    public class ServitorDataMb : EntityDataMb<NodeServitor, Servitor>
    {
    }

}
