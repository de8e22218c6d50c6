/*
 * Ark-side data for the melee Skitarii Ranger unit. It reads cost, prefab and name from baseData.
 * CreateEntity builds a SkitariiRangerMelee that keeps the shared asset as RefData and gets its
 * own clone of that asset as baseData.
 */
using UnityEngine;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.ArkMechanicus.Entities
{
    public class SkitariiRangerMeleeData : EntityData
    {
        protected override void OnSerializing() { }
        protected override void OnDeserialized() { }

        public override int GetDeploymentCognitionCost()
        {
            var returnValue = 0;
            var layDataBase = baseData as SkitariiRangerMeleeDataBase;
            if (layDataBase != null)
            {
                // A baseData that is not a SkitariiRangerMeleeDataBase leaves the cost at 0.
                returnValue = layDataBase.cognitionPointCostDeployment;
            }

            return returnValue;
        }

        public override GameObject SpawnGameObject()
        {
            return GameObject.Instantiate(baseData.prefabEntity);
        }

        public override string GetName()
        {
            return LocalizationManager.GetTranslation(baseData.unitName);
        }

        public override IEntityMechanicus CreateEntity()
        {
            var skitariiRangerMele = new SkitariiRangerMelee();
            ((IEntity)skitariiRangerMele).RefData = baseData;
            var cskitariiRangerMele = baseData as SkitariiRangerMeleeDataBase;
            // Cloning the ScriptableObject keeps runtime changes on the entity from reaching the
            // shared asset.
            skitariiRangerMele.baseData = UnityEngine.Object.Instantiate(cskitariiRangerMele);
            return skitariiRangerMele;
        }
    }
}
