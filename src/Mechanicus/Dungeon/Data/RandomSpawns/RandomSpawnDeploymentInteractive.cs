/*
 * Holds necron entity templates for one interactive deployment; CreateEntity copies a random one
 * with Odin's CreateCopy and casts it, giving null when the copy is not an IEntityControllable.
 */
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Mechanicus.Dungeon.Data.RandomSpawns
{
    [CreateAssetMenu(menuName = "RandomSpawn/DeploymentInteractive")]
    public class RandomSpawnDeploymentInteractive : SerializedScriptableObject
    {
        public List<IEntityNecron> entities = new();

        public IEntityControllable CreateEntity()
        {
            return SerializationUtility.CreateCopy(entities[Random.Range(0, entities.Count)]) as IEntityControllable;
        }
    }
}
