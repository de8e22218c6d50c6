/*
 * Ark-side data for a Kataphron unit. Its deployment cost, prefab and display name come from
 * baseData. CreateEntity builds the runtime Kataphron with the shared asset as RefData and a
 * private clone as its own baseData.
 */
using Mechanicus.Dungeon.Data.Skills;
using System;
using Mechanicus.Dungeon.Data.Attributes;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using I2.Loc;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Entities
{
    public class KataphronData : EntityData
    {
        protected override void OnSerializing() { }
        protected override void OnDeserialized() { }

        public override int GetDeploymentCognitionCost()
        {
            var returnValue = 0;
            var layDataBase = baseData as KataphronDataBase;
            if (layDataBase != null)
            {
                // A baseData of any other type gives a deployment cost of 0.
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
            var prt = new Kataphron();
            ((IEntity)prt).RefData = baseData;
            var cprt = baseData as KataphronDataBase;
            // The clone lets the entity change its stats without altering the shared asset.
            prt.baseData = UnityEngine.Object.Instantiate(cprt);
            return prt;
        }
    }
}
