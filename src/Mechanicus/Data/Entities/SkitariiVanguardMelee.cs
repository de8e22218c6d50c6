/*
 * Defines the melee Skitarii Vanguard entity and its data asset. Once Spawn has set Node,
 * SetupData gives the node's data this entity. The name and deployment cost are read from
 * baseData, and it counts as a Skitarii troop.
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
    public class SkitariiVanguardMelee : EntityControllable<SkitariiVanguardMeleeDataBase, NodeSkitariiVanguardMelee>, IEntityMechanicus
    {
        protected override void SetupData()
        {
            // Depends on Node, so it runs only after Spawn has found the component on the prefab.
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
        /// Reads the runtime copy, so it needs Setup or Spawn to have run.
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

    [CreateAssetMenu(menuName = "Entities/SkitariiVanguardMelee/Base")]
    public class SkitariiVanguardMeleeDataBase : EntityControllableDataBase
    {
        [NodeStyleGroup("Behaviours")]
        public int cognitionPointCostDeployment;
        
        /// <summary>
        /// Sets the kind that IEntity.GetEntityType returns through refData.
        /// </summary>
        public override EntityDataBase.TYPE GetEntityType()
        {
            return EntityDataBase.TYPE.SKITARII_VANGUARD_MELEE;
        }

        public override bool IsTroop()
        {
            return true;
        }
    }
}
