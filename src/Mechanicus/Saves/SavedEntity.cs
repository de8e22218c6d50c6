/*
 * Saves an entity as its runtime type plus its reference data, and rebuilds it after loading. On
 * deserialization the entity field is replaced with a new instance of the stored type that gets
 * the saved RefData. Only those two values carry over into the rebuilt entity.
 */
using System;
using Mechanicus.Data.Entities;
using UnityEngine;

namespace Mechanicus.Saves
{
    public class SavedEntity
    {
        private IEntity entity;

        [SerializeField]
        private Type type;

        [SerializeField]
        private EntityDataBase dataBase;

        public SavedEntity(IEntity entity)
        {
            this.entity = entity;
            this.type = entity.GetType();
            this.dataBase = entity.RefData;
        }

        [System.Runtime.Serialization.OnSerializing]
        internal void OnSerializingMethod(System.Runtime.Serialization.StreamingContext context) { }

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Activator.CreateInstance needs a public parameterless constructor on the stored
            // type; if the instance is not an IEntity, as yields null and the next line throws.
            entity = Activator.CreateInstance(type) as IEntity;
            entity.RefData = this.dataBase;
        }

        public T GetEntity<T>() where T : IEntity
        {
            // An explicit cast, so it throws InvalidCastException when the stored entity is not a
            // T.
            return (T) entity;
        }
    }
}
