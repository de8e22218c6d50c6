/*
 * One weighted entry of a random spawn deployment: the necron template plus its point cost, draw
 * weight and min and max spawn counts, where a max of 0 means no cap.
 */
using Mechanicus.Data.Entities;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.RandomSpawns
{
    public class RandomSpawnEntityData
    {
        public int point;
        public int weight;
        public int min;
        public int max;

        [SerializeField] public IEntityNecron entity;

        public int GetSize()
        {
            return entity.GetSize();
        }

        public IEntity CreateEntity()
        {
            return SerializationUtility.CreateCopy(entity) as IEntity;
        }

        public IEntityNecron GetEntity()
        {
            return entity;
        }
    }
}
