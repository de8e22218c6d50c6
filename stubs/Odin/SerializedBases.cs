// Stand-in for Odin Serializer's Sirenix.OdinInspector.SerializedMonoBehaviour / SerializedScriptableObject /
// SerializedStateMachineBehaviour (not the library): the Unity bases, keeping their Odin-serialized members
// in SerializationData through the ISerializationCallbackReceiver callbacks.
using Sirenix.Serialization;
using UnityEngine;

namespace Sirenix.OdinInspector
{
    /// <summary>
    /// Unlike Odin's SerializedMonoBehaviour, which also implements ISupportsPrefabSerialization,
    /// this stub does not, so its SerializationData cannot be read or set through that interface,
    /// only through the two serialization callbacks below.
    /// </summary>
    public abstract class SerializedMonoBehaviour : MonoBehaviour, ISerializationCallbackReceiver
    {
        [SerializeField, HideInInspector]
        private SerializationData serializationData;

        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            UnitySerializationUtility.DeserializeUnityObject(this, ref serializationData);
            OnAfterDeserialize();
        }

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {
            OnBeforeSerialize();
            UnitySerializationUtility.SerializeUnityObject(this, ref serializationData);
        }

        protected virtual void OnAfterDeserialize() { }
        protected virtual void OnBeforeSerialize() { }
    }

    public abstract class SerializedScriptableObject : ScriptableObject, ISerializationCallbackReceiver
    {
        [SerializeField, HideInInspector]
        private SerializationData serializationData;

        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            UnitySerializationUtility.DeserializeUnityObject(this, ref serializationData);
            OnAfterDeserialize();
        }

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {
            OnBeforeSerialize();
            UnitySerializationUtility.SerializeUnityObject(this, ref serializationData);
        }

        protected virtual void OnAfterDeserialize() { }
        protected virtual void OnBeforeSerialize() { }
    }

    public abstract class SerializedStateMachineBehaviour : StateMachineBehaviour, ISerializationCallbackReceiver
    {
        [SerializeField, HideInInspector]
        private SerializationData serializationData;

        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            UnitySerializationUtility.DeserializeUnityObject(this, ref serializationData);
            OnAfterDeserialize();
        }

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {
            OnBeforeSerialize();
            UnitySerializationUtility.SerializeUnityObject(this, ref serializationData);
        }

        protected virtual void OnAfterDeserialize() { }
        protected virtual void OnBeforeSerialize() { }
    }
}
