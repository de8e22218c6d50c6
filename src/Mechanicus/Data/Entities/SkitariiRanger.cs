/*
 * Defines the Skitarii Ranger as a controllable entity, along with its data asset. After Spawn,
 * SetupData hands the entity to its node's data. Its name and deployment cost come from baseData,
 * the runtime copy, and both classes report it as a troop.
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
    public class SkitariiRanger : EntityControllable<SkitariiRangerDataBase, NodeSkitariiRanger>, IEntityMechanicus
    {
        protected override void SetupData()
        {
            // Runs after Spawn's frame wait, when Node is set. The node's data receives this
            // entity to read from.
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
        /// Read from baseData, so Setup or Spawn must have made the copy first.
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

    [CreateAssetMenu(menuName = "Entities/SkitariiRanger/Base")]
    public class SkitariiRangerDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public int cognitionPointCostDeployment;
        
        /// <summary>
        /// Fixes this asset's kind; Entity reads it through refData.
        /// </summary>
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.SKITARII_RANGER;
        }

        public override bool IsTroop()
        {
            return true;
        }
    }
}
