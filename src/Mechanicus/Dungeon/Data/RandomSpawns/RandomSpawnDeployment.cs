/*
 * Picks one entity entry from this deployment's weighted list for a spawner that tracks the points
 * it has left and what it has spawned so far. Entries whose min is not yet reached take priority:
 * if any exist, only they are candidates and their point cost is ignored. Otherwise every entry
 * that fits the size limit, is under its max and costs no more than the remaining points is a
 * candidate. A weighted draw picks among the candidates, and null is returned when there are none.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.RandomSpawns
{
    [CreateAssetMenu(menuName = "RandomSpawn/Deployment")]
    public class RandomSpawnDeployment : SerializedScriptableObject
    {
        [HideReferenceObjectPicker] public List<RandomSpawnEntityData> entitiesData = new();

        [CanBeNull]
        public RandomSpawnEntityData GetEntity(int remainingPoints, List<RandomSpawnEntityData> alreadySpawnedEntities, bool canSpawn2x2Entity)
        {
            var availableEntities = new List<RandomSpawnEntityData>();
            var weightMax = 0;

            // Set when at least one entry still needs spawns to reach its min; the second pass
            // then does not run.
            var hasMin = false;
            foreach (RandomSpawnEntityData entity in entitiesData)
            {
                if (entity.min <= 0)
                    continue;
                var count = 0;
                foreach (RandomSpawnEntityData alreadySpawnedEntity in alreadySpawnedEntities)
                {
                    // Counts by reference, so only this exact entry object counts, not another
                    // entry with the same entity.
                    if (alreadySpawnedEntity == entity)
                        count++;
                }

                // Example: min 2 with one spawn already recorded keeps the entry in; with two it
                // is dropped.
                if (count >= entity.min)
                    continue;

                // An entity of size 2 or more needs room for a 2x2 footprint, so it is left out
                // when the caller cannot place one.
                if (!canSpawn2x2Entity && entity.GetSize() >= 2)
                    continue;

                availableEntities.Add(entity);
                weightMax += entity.weight;
                hasMin = true;

                Debug.Log("Min choose: " + entity.GetEntity());
            }

            if (!hasMin)
            {
                foreach (RandomSpawnEntityData entity in entitiesData)
                {
                    if (!canSpawn2x2Entity && entity.GetSize() >= 2)
                        continue;
                    // A max of 0 means no cap, so the count is skipped.
                    if (entity.max > 0)
                    {
                        var count = 0;
                        foreach (RandomSpawnEntityData alreadySpwanedEntity in alreadySpawnedEntities)
                        {
                            if (alreadySpwanedEntity == entity)
                                count++;
                        }

                        if (count >= entity.max)
                            continue;
                    }

                    // Example: with 3 points left, a 4-point entry is skipped and a 3-point entry
                    // is kept.
                    if (entity.point > remainingPoints)
                        continue;

                    availableEntities.Add(entity);
                    weightMax += entity.weight;
                }
            }

            Debug.Log("availableEntities: " + availableEntities.Count);
            // Null tells the caller that nothing can be spawned with the current points and
            // limits.
            if (availableEntities.Count == 0)
                return null;

            RandomSpawnEntityData entityData = null;

            // The draw runs from 0 to weightMax - 1. Example: weights 2 and 3 give 0..4; values
            // 0-1 pick the first and 2-4 the second, so each entry gets as many values as its
            // weight.
            var randomWeight = Random.Range(0, weightMax);
            {
                var randomIndex = 0;
                Debug.Log("weightMax: " + weightMax);
                Debug.Log("randomWeight: " + randomWeight);
                foreach (RandomSpawnEntityData availableEntity in availableEntities)
                {
                    randomIndex += availableEntity.weight;
                    if (randomWeight >= randomIndex && weightMax > 0)
                        continue;

                    // When weightMax is 0, a draw of 0 picks the first entry. Otherwise zero-weight
                    // entries are never chosen.
                    entityData = availableEntity;
                    break;
                }
            }

            return entityData;
        }
    }
}
