/*
 * Defines the Skitarii Vanguard entity and its data asset. After Spawn, SetupData passes the
 * entity to its node's data. Its name and cognition deployment cost come from baseData, and both
 * the entity and its asset report it as a troop.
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
    public class SkitariiVanguard : EntityControllable<SkitariiVanguardDataBase, NodeSkitariiVanguard>, IEntityMechanicus
    {
        protected override void SetupData()
        {
            // Called by Spawn one frame after the prefab is made, so Node is already assigned.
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
        /// Uses baseData, which stays null until Setup or Spawn copies the asset.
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

    [CreateAssetMenu(menuName = "Entities/SkitariiVanguard/Base")]
    public class SkitariiVanguardDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public int cognitionPointCostDeployment;
        
        /// <summary>
        /// Fixes this asset's kind; Entity reads it via refData.
        /// </summary>
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.SKITARII_VANGUARD;
        }

        public override bool IsTroop()
        {
            return true;
        }
    }
}
