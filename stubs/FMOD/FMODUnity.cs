// Stand-in for FMOD's FMODUnity integration (not the library): RuntimeManager hands out event instances and
// buses that keep their state and play nothing; EventRef marks an event path field for the inspector.
using System.Collections.Generic;
using FMOD.Studio;
using UnityEngine;

namespace FMODUnity
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class EventRefAttribute : PropertyAttribute { }

    public static class RuntimeManager
    {
        private static readonly Dictionary<string, Bus> buses = new Dictionary<string, Bus>();

        public static EventInstance CreateInstance(string path)
        {
            return new EventInstance(path);
        }

        /// <summary>The same bus for the same path, so its volume is kept.</summary>
        public static Bus GetBus(string path)
        {
            Bus bus;
            if (!buses.TryGetValue(path, out bus))
            {
                bus = new Bus(path);
                buses.Add(path, bus);
            }
            return bus;
        }

        public static void AttachInstanceToGameObject(EventInstance instance, Transform transform, Rigidbody rigidBody)
        {
            instance.set3DAttributes(RuntimeUtils.To3DAttributes(transform.position));
        }

        public static void PlayOneShotAttached(string path, GameObject gameObject)
        {
            var instance = CreateInstance(path);
            instance.set3DAttributes(RuntimeUtils.To3DAttributes(gameObject.transform.position));
            instance.start();
        }
    }

    public static class RuntimeUtils
    {
        public static FMOD.VECTOR ToFMODVector(this Vector3 vec)
        {
            return new FMOD.VECTOR { x = vec.x, y = vec.y, z = vec.z };
        }

        public static FMOD.ATTRIBUTES_3D To3DAttributes(this Vector3 pos)
        {
            return new FMOD.ATTRIBUTES_3D
            {
                position = pos.ToFMODVector(),
                forward = new FMOD.VECTOR { z = 1 },
                up = new FMOD.VECTOR { y = 1 },
            };
        }
    }
}
