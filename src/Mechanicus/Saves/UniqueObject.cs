/*
 * Base for plain save objects identified by a guid. An empty guid is replaced with Guid.NewGuid
 * when serializing, after deserializing, or on the first GetGuid call. Equality, hashing and the
 * == operators compare only guids, so a clone or a reloaded copy equals its source. Clone makes a
 * new instance of the runtime type and copies just the guid.
 */
using System;
using System.Runtime.Serialization;
using UnityEngine;

namespace Mechanicus.Saves
{
    [Serializable]
    public class UniqueObject : IObjectUnique, ICloneable
    {
        [SerializeField]
        private Guid guid;
        [OnSerializing]
        internal void OnSerializing(StreamingContext context)
        {
            // Ensures the written data never holds an empty guid.
            if (guid == Guid.Empty)
            {
                guid = Guid.NewGuid();
            }
        }

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            if (guid == Guid.Empty)
            {
                guid = Guid.NewGuid();
            }
        }

        public void SetGuid(Guid guid)
        {
            // Setting Guid.Empty makes the next GetGuid or serialization generate a new guid.
            this.guid = guid;
        }

        public Guid GetGuid()
        {
            if (guid == Guid.Empty)
            {
                guid = Guid.NewGuid();
            }

            return guid;
        }

        public virtual object Clone()
        {
            // The runtime type needs a parameterless constructor; subclass fields are left at
            // their defaults here.
            var uniqueObject = (UniqueObject) Activator.CreateInstance(this.GetType());
            uniqueObject.guid = guid;

            return uniqueObject;
        }

        public override int GetHashCode()
        {
            // Reads the field without assigning it, so an object hashed before its guid is set
            // uses Guid.Empty's hash, which changes once a guid is assigned.
            return guid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The type is not checked: an argument that is not a UniqueObject throws
            // InvalidCastException, and two different subclasses with the same guid are equal.
            return guid == ((UniqueObject) obj).guid;
        }

        public static bool operator ==(UniqueObject x, UniqueObject y)
        {
            // Also true when both sides are null.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
            {
                return false;
            }

            return x.guid == y.guid;
        }

        public static bool operator !=(UniqueObject x, UniqueObject y)
        {
            return !(x == y);
        }
    }
}
