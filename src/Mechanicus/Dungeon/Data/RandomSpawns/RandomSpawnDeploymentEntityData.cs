/*
 * Holds entity data templates for one deployment; CreateEntity picks one at random and returns a
 * copy made by Odin's SerializationUtility.CreateCopy, so the list must not be empty.
 */
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Mechanicus.Dungeon.Data.RandomSpawns
{
    [CreateAssetMenu(menuName = "RandomSpawn/DeploymentEntityData")]
    public class RandomSpawnDeploymentEntityData : SerializedScriptableObject
    {
        public List<EntityDataBase> entities = new();

        public EntityDataBase CreateEntity()
        {
            return SerializationUtility.CreateCopy(entities[Random.Range(0, entities.Count)]) as EntityDataBase;
        }
    }
}
