/*
 * Defines the melee Skitarii Ranger entity and its data asset. Once Spawn has set Node, SetupData
 * gives the node's data this entity. Its name and deployment cost are read from baseData, and it
 * counts as a Skitarii troop.
 */
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using InspectorAttributes;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;

using ZenveVik.Utils.I2Localization;


using ZenveVik.Engine3D;


using Mechanicus.Data.Customizations;

using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;


namespace Mechanicus.Data.Entities
{
    public class SkitariiRangerMelee : EntityControllable<SkitariiRangerMeleeDataBase, NodeSkitariiRangerMelee>, IEntityMechanicus
    {
        protected override void SetupData()
        {
            // Needs Node, so it only works after Spawn has found the component on the prefab.
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
            Node.RefreshSearch();
        }

        bool IEntityMechanicus.IsTroop()
        {
            return true;
        }

        bool IEntityMechanicus.IsSkitarii()
        {
            return true;
        }

        /// <summary>
        /// Comes from the runtime copy, not the asset, so it is available only after Setup or
        /// Spawn.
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

    [CreateAssetMenu(menuName = "Entities/SkitariiRangerMelee/Base")]
    public class SkitariiRangerMeleeDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public int cognitionPointCostDeployment;
        
        /// <summary>
        /// Sets the kind that IEntity.GetEntityType returns through refData.
        /// </summary>
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.SKITARII_RANGER_MELEE;
        }

        public override bool IsTroop()
        {
            return true;
        }
    }
}
