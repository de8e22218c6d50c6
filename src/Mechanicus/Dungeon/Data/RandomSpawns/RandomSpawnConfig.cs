/*
 * Holds, per spawn category, the lists of deployment assets used for random spawns. Each Create
 * method draws one deployment at random from its list, then lets that deployment copy one of its
 * entity templates at random. Sarcophagus spawns take an extra step: living enemies are counted by
 * type, sarcophagus entities whose type has reached the max set in the general deployments are
 * dropped, and among the rest the types with the fewest living units are preferred.
 * GetAvailableTypes reports every entity type named in the general deployments. Every list that is
 * drawn from must be non-empty, because Random.Range(0, 0) returns 0 and indexing an empty list
 * throws.
 */
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Mechanicus.Dungeon.Data.RandomSpawns
{
    [CreateAssetMenu(menuName = "RandomSpawn/Config")]
    public class RandomSpawnConfig : SerializedScriptableObject
    {
        public List<RandomSpawnDeployment> deployments = new();
        public List<RandomSpawnDeploymentInteractive> flayedOneSpawnDeployments = new();
        public List<RandomSpawnDeploymentEntityData> generatorDeployments = new();
        public List<RandomSpawnDeploymentEntityData> necronPropsDeployments = new();
        public List<RandomSpawnDeploymentInteractive> sarcophagusDeployments = new();
        public List<RandomSpawnDeploymentInteractive> scarabTrapDeployments = new();
        public List<RandomSpawnDeploymentInteractive> throneLordDeployments = new();
        public List<RandomSpawnDeploymentEntityData> turretDeployments = new();
        public List<RandomSpawnDeploymentEntityData> turretCrossDeployments = new();

        /// <summary>
        /// Random.Range with int arguments excludes the upper bound, so each deployment has the
        /// same chance.
        /// </summary>
        public RandomSpawnDeployment GetDeployment()
        {
            return deployments[Random.Range(0, deployments.Count)];
        }

        public IEntityControllable CreateSarcophagusEntity()
        {
            // Maps each entity type to the number of active, living enemies of the player's
            // opponents that have it. Types with no such enemy have no key.
            Dictionary<EntityDataBase.TYPE, int> nbMaxEntitiesType = new();
            foreach (INodeControllable controllable in SearchINodeControllableFactory.GetAllEnemyActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
            {
                // A type already counted is skipped, so each type gets its count once, taken from
                // a second full pass over the same enemies.
                if (nbMaxEntitiesType.ContainsKey(controllable.GetEntity().GetEntityType()))
                    continue;
                var nb = 0;
                foreach (INodeControllable existingControllable in SearchINodeControllableFactory.GetAllEnemyActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
                {
                    if (existingControllable.GetEntity().GetEntityType() != controllable.GetEntity().GetEntityType())
                        continue;
                    nb++;
                }

                nbMaxEntitiesType.Add(controllable.GetEntity().GetEntityType(), nb);
            }

            var availables = new RandomSpawnDeploymentInteractive();
            foreach (RandomSpawnDeploymentInteractive deployment in sarcophagusDeployments)
            {
                foreach (IEntityNecron entityNecron in deployment.entities)
                {
                    RandomSpawnEntityData availableEntityData = null;
                    // The break leaves only the inner loop, so when several deployments list the
                    // type, the entry from the last of them is kept.
                    foreach (RandomSpawnDeployment deploymentEntity in deployments)
                    {
                        foreach (RandomSpawnEntityData randomSpawnEntityData in deploymentEntity.entitiesData)
                        {
                            if (randomSpawnEntityData.entity.GetEntityType() != entityNecron.GetEntityType())
                                continue;

                            availableEntityData = randomSpawnEntityData;
                            break;
                        }
                    }

                    // An entity stays available when no deployment lists its type, no enemy of
                    // that type is alive, its max is 0 (no cap), or its max is still above the
                    // living count. Example: max 2 with 2 alive drops it; with 1 alive it stays.
                    if (availableEntityData == null || !nbMaxEntitiesType.ContainsKey(entityNecron.GetEntityType()) || availableEntityData.max == 0 || availableEntityData.max > nbMaxEntitiesType[entityNecron.GetEntityType()])
                    {
                        availables.entities.Add(entityNecron);
                    }
                }
            }

            // Keeps the available entities whose type has the fewest living enemies, counting a
            // type with no key as 0. Example: A with 3 alive, B with 1 and C with none keeps only
            // C; ties are all kept.
            var bestEntities = new List<IEntityNecron>();
            foreach (IEntityNecron entityNecron in availables.entities)
            {
                if (bestEntities.Count == 0)
                {
                    bestEntities.Add(entityNecron);
                    continue;
                }

                var availableMax = nbMaxEntitiesType.ContainsKey(entityNecron.GetEntityType()) ? nbMaxEntitiesType[entityNecron.GetEntityType()] : 0;
                var bestMax = nbMaxEntitiesType.ContainsKey(bestEntities[0].GetEntityType()) ? nbMaxEntitiesType[bestEntities[0].GetEntityType()] : 0;
                if (availableMax < bestMax)
                {
                    bestEntities.Clear();
                    bestEntities.Add(entityNecron);
                }
                else if (availableMax == bestMax)
                {
                    bestEntities.Add(entityNecron);
                }
            }

            var bestChoice = new RandomSpawnDeploymentInteractive();
            // When no sarcophagus entity passes the filter, the first sarcophagus deployment is
            // used unchanged.
            if (bestEntities.Count > 0)
            {
                Debug.Log("bestEntity");
                bestChoice.entities.AddRange(bestEntities);
            }
            else if (availables.entities.Count > 0)
            {
                Debug.Log("availables.entities");
                bestChoice.entities.AddRange(availables.entities);
            }
            else if (bestChoice.entities.Count == 0)
            {
                Debug.Log("sarcophagusDeployments[0]");
                bestChoice = sarcophagusDeployments[0];
            }

            // The list has one element, so the draw always picks bestChoice, and CreateEntity then
            // copies one of its entities at random.
            return GetInteractiveDeployment(new List<RandomSpawnDeploymentInteractive>() { bestChoice }).CreateEntity();
        }

        public IEntityControllable CreateScarabTrapEntity()
        {
            return GetInteractiveDeployment(scarabTrapDeployments).CreateEntity();
        }

        public IEntityControllable CreateFlayedOneSpawnEntity()
        {
            return GetInteractiveDeployment(flayedOneSpawnDeployments).CreateEntity();
        }

        public IEntityControllable CreateThroneLordEntity()
        {
            return GetInteractiveDeployment(throneLordDeployments).CreateEntity();
        }

        public EntityDataBase CreateTurretEntity()
        {
            return GetEntityDataDeployment(turretDeployments).CreateEntity();
        }

        public EntityDataBase CreateTurretCrossEntity()
        {
            return GetEntityDataDeployment(turretCrossDeployments).CreateEntity();
        }

        public EntityDataBase CreateGeneratorEntity()
        {
            return GetEntityDataDeployment(generatorDeployments).CreateEntity();
        }

        public EntityDataBase CreateNecronPropsEntity()
        {
            return GetEntityDataDeployment(necronPropsDeployments).CreateEntity();
        }

        /// <summary>
        /// These two helpers pick from the list passed in, not from the field of the same name.
        /// </summary>
        private RandomSpawnDeploymentInteractive GetInteractiveDeployment(List<RandomSpawnDeploymentInteractive> deployments)
        {
            return deployments[Random.Range(0, deployments.Count)];
        }

        private RandomSpawnDeploymentEntityData GetEntityDataDeployment(List<RandomSpawnDeploymentEntityData> deployments)
        {
            return deployments[Random.Range(0, deployments.Count)];
        }

        /// <summary>
        /// A type is added once even if several deployments or entries list it.
        /// </summary>
        public HashSet<EntityDataBase.TYPE> GetAvailableTypes()
        {
            var types = new HashSet<EntityDataBase.TYPE>();
            foreach (RandomSpawnDeployment deployment in deployments)
            {
                foreach (RandomSpawnEntityData entityData in deployment.entitiesData)
                {
                    types.Add(entityData.GetEntity().GetEntityType());
                }
            }

            return types;
        }
    }
}
