// Stand-in for Odin Serializer's Sirenix.Serialization.SerializationUtility (not the library): serializes
// object graphs to and from JSON by handing on to Newtonsoft.Json. Members are chosen as Unity/Odin would
// (public fields, [SerializeField]/[OdinSerialize] fields, [OdinSerialize] properties, [SerializeField] auto-properties
// through their backing field, none [NonSerialized]);
// polymorphic values carry their type ("$type"), shared references are kept ("$id"/"$ref"), and every
// UnityEngine.Object in the graph is written as an index into the list of referenced Unity objects
// ({"$unity": n}) and read back from that list. Binary is written as the same JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sirenix.Serialization
{
    public enum DataFormat { Binary = 0, JSON = 1, Nodes = 2 }

    /// <summary>Serialize this field or property, even where Unity would not.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class OdinSerializeAttribute : Attribute { }

    public class SerializationContext { }
    public class DeserializationContext { }

    public static class SerializationUtility
    {
        public static byte[] SerializeValue<T>(T value, DataFormat format, SerializationContext context = null)
        {
            return OdinJson.Serialize(value, typeof(T), null);
        }

        /// <summary>The Unity objects met in the graph are collected in unityObjects, in the order of their indices.</summary>
        public static byte[] SerializeValue<T>(T value, DataFormat format, out List<UnityEngine.Object> unityObjects, SerializationContext context = null)
        {
            unityObjects = new List<UnityEngine.Object>();
            return OdinJson.Serialize(value, typeof(T), unityObjects);
        }

        public static T DeserializeValue<T>(byte[] bytes, DataFormat format, DeserializationContext context = null)
        {
            return (T)OdinJson.Deserialize(bytes, typeof(T), null);
        }

        public static T DeserializeValue<T>(byte[] bytes, DataFormat format, List<UnityEngine.Object> referencedUnityObjects, DeserializationContext context = null)
        {
            return (T)OdinJson.Deserialize(bytes, typeof(T), referencedUnityObjects);
        }

        /// <summary>Reads the rest of the stream.</summary>
        public static T DeserializeValue<T>(Stream stream, DataFormat format, DeserializationContext context = null)
        {
            return DeserializeValue<T>(ReadAll(stream), format, context);
        }

        public static T DeserializeValue<T>(Stream stream, DataFormat format, List<UnityEngine.Object> referencedUnityObjects, DeserializationContext context = null)
        {
            return DeserializeValue<T>(ReadAll(stream), format, referencedUnityObjects, context);
        }

        /// <summary>
        /// A deep copy: the graph is written and read back, Unity objects inside it stay the same objects.
        /// A Unity object itself is copied as Instantiate copies it, keeping its name.
        /// </summary>
        public static object CreateCopy(object obj)
        {
            if (obj == null || obj is string || obj.GetType().IsPrimitive || obj.GetType().IsEnum) return obj;
            if (obj is UnityEngine.Object unityObject)
            {
                if (unityObject == null) return null;
                var copy = UnityEngine.Object.Instantiate(unityObject);
                copy.name = unityObject.name;
                return copy;
            }
            var references = new List<UnityEngine.Object>();
            var type = obj.GetType();
            return OdinJson.Deserialize(OdinJson.Serialize(obj, type, references), type, references);
        }

        private static byte[] ReadAll(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }

    /// <summary>Plain data an Odin-serialized Unity object keeps its extra members in.</summary>
    [Serializable]
    public struct SerializationData
    {
        public DataFormat SerializedFormat;
        public byte[] SerializedBytes;
        public List<UnityEngine.Object> ReferencedUnityObjects;
    }

    /// <summary>A Unity object that keeps its Odin-serialized members in SerializationData.</summary>
    public interface ISupportsPrefabSerialization
    {
        SerializationData SerializationData { get; set; }
    }

    /// <summary>
    /// Writes the members of a Unity object that Unity does not serialize into its SerializationData and
    /// reads them back, as the callbacks of ISerializationCallbackReceiver call it. Here Unity's part is the
    /// Unity stand-in's Instantiate, which carries every serialized field, so only [OdinSerialize]
    /// properties go through SerializationData.
    /// </summary>
    public static class UnitySerializationUtility
    {
        public static void SerializeUnityObject(UnityEngine.Object unityObject, ref SerializationData data, bool serializeUnityFields = false, SerializationContext context = null)
        {
            if (unityObject == null) return;
            var references = new List<UnityEngine.Object>();
            data.SerializedFormat = DataFormat.JSON;
            data.SerializedBytes = OdinJson.SerializeMembers(unityObject, references);
            data.ReferencedUnityObjects = references;
        }

        public static void DeserializeUnityObject(UnityEngine.Object unityObject, ref SerializationData data, DeserializationContext context = null)
        {
            if (unityObject == null || data.SerializedBytes == null || data.SerializedBytes.Length == 0) return;
            OdinJson.PopulateMembers(unityObject, data.SerializedBytes, data.ReferencedUnityObjects);
        }
    }
}
