/*
 * Wraps a FloodPath in a serializable class so it can be stored in a Behavior Designer shared
 * variable. The implicit conversion lets a BDFloodPath be assigned wherever a SharedBDFloodPath is
 * expected.
 */
using UnityEngine;
using Pathfinding;
using BehaviorDesigner.Runtime;

namespace ZenveVik.PathFinding
{
    [System.Serializable]
    public class BDFloodPath
    {
        object floodPath;

        BDFloodPath() {}

        public BDFloodPath(FloodPath floodPath) 
        {
            this.FloodPath = floodPath;
        }
        public FloodPath FloodPath 
        {
            // The field is typed object, so `as` yields null if it holds anything but a FloodPath.
            get => floodPath as FloodPath; 
            set => floodPath = value;
        }
    }

    [System.Serializable]
    public class SharedBDFloodPath : SharedVariable<BDFloodPath>
    {   
        public SharedBDFloodPath() {}

        public static implicit operator SharedBDFloodPath(BDFloodPath value) 
        {
            return new SharedBDFloodPath { Value = value };
        }

        /// <summary>
        /// Throws a NullReferenceException when the shared value is null.
        /// </summary>
        public FloodPath GetFloodPath() {
            return mValue.FloodPath;
        }
    }
}
