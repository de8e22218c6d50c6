/*
 * Ark-side data for a servitor unit. It supplies the deployment cost, prefab and translated name
 * from baseData, and CreateEntity turns it into a runtime Servitor. That entity keeps the shared
 * asset as RefData and receives its own cloned copy as baseData.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Entities
{
    public class ServitorData : EntityData
    {
        protected override void OnSerializing() { }
        protected override void OnDeserialized() { }

        public override int GetDeploymentCognitionCost()
        {
            var returnValue = 0;
            var layDataBase = baseData as ServitorDataBase;
            if (layDataBase != null)
            {
                // Stays 0 unless baseData is a ServitorDataBase.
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
            var servitor = new Servitor();
            ((IEntity)servitor).RefData = baseData;

            var cservitor = baseData as ServitorDataBase;
            // Object.Instantiate clones the ScriptableObject, so the shared asset is left
            // unchanged.
            servitor.baseData = Object.Instantiate(cservitor);

            return servitor;
        }
    }
}
