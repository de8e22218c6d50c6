using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Mechanicus.Dungeon.Data.Attributes
{
    /// <summary>
    /// Container of attributes.
    /// Easily add or reference attribute.
    /// </summary>
    public class AttributeContainer
    {

        [UnityEngine.SerializeField]
        protected List<Attribute> attributes;
        
        private Dictionary<Type, Attribute> cachedAttributes;

        [UnityEngine.HideInInspector]
        [UnityEngine.SerializeField]
        private bool autoAddNewAttributes;

        public AttributeContainer(bool autoAddNewAttributes = false) : this()
        {
            this.autoAddNewAttributes = autoAddNewAttributes;
        }

        public AttributeContainer()
        {
            attributes = new List<Attribute>();
            cachedAttributes = new Dictionary<Type, Attribute>();
        }

        /// <summary>
        /// The dictionary is not serialized, so it is rebuilt here.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            CacheData();
        }

        public void CacheData()
        {
            cachedAttributes = new Dictionary<Type, Attribute>();
            
            foreach (var attribute in attributes)
            {
                Cache(attribute);
            }
        }

        /// <summary>
        /// A clone is stored; later changes to the caller's instance are not seen.
        /// </summary>
        public virtual void Add(Attribute attribute)
        {

            // Copy the attribute.
            attribute = (Attribute)attribute.Clone();

            if(Cache(attribute))
                attributes.Add(attribute);
            else
                attributes[attributes.FindIndex(a => a.GetType() == attribute.GetType())] = attribute;
        }

        /// <summary>
        /// Returns false when the type already exists; the cache then points at the new instance,
        /// which Add puts in the list in place of the old one.
        /// </summary>
        private bool Cache(Attribute attribute)
        {
            if(!cachedAttributes.ContainsKey(attribute.GetType()))
            {
                cachedAttributes.Add(attribute.GetType(),attribute);
                return true;
            }
            else
            {
                cachedAttributes[attribute.GetType()] = attribute;
                return false;
            }
        }

        /// <summary>
        /// Check if a specific attribute is contained by the dataware.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T Has<T>() where T : Attribute
        {
            cachedAttributes.TryGetValue(typeof(T), out var attribute);
            return attribute as T;
        }

        /// <summary>
        /// Get the specific attribute.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T Get<T>() where T : Attribute, new()
        {

            // A missing attribute yields a fresh default of value 0; it is stored only when
            // autoAddNewAttributes is set, otherwise each call makes a new one.
            if(!cachedAttributes.TryGetValue(typeof(T), out var attribute))
            {
                attribute = (Attribute)CreateDefault<T>();
                if (autoAddNewAttributes)
                {
                    Add(attribute);
                    attribute = cachedAttributes[typeof(T)];
                }
            }
            return attribute as T;
        }

        /// <summary>
        /// Create default attribute.
        /// This method can be overriden to adapt defaults.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        protected virtual T CreateDefault<T>() where T : Attribute, new()
        {
            return Attribute.CreateDefault<T>(Guid.NewGuid(), 0);
        }

        /// <summary>
        /// Returns the stored attributes whose type is T or derives from T.
        /// </summary>
        public IEnumerable<Attribute> GetAll<T>() where T : Attribute
        {
            HashSet<Attribute> attributes = new HashSet<Attribute>();

            foreach (var attribute in this.attributes)
            {
                // A HashSet removes duplicate references; its iteration order is not guaranteed.
                if (typeof(T).IsAssignableFrom(attribute.GetType()))
                {
                    attributes.Add(attribute);
                }
            }

            return attributes;
        }

        public IEnumerable<Attribute> GetAll() => attributes;

        /// <summary>
        /// Check if the dataware has at least one attribute.
        /// </summary>
        /// <returns></returns>
        public bool HasAttribute()
        {
            return !(attributes.Count == 0);
        }

        /// <summary>
        /// Get the value of the specific attribute computed with his modifiers.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public float GetValue<T>(IEnumerable<IAttributeConstraint> inputConstraints = null) where T : Attribute, new()
        {
            var attribute = Get<T>();
            return attribute.GetValue(inputConstraints);
        }
        
        public float GetRawValue<T>() where T : Attribute, new()
        {
            var attribute = Get<T>();
            return attribute.GetRawValue();
        }
    }
}
