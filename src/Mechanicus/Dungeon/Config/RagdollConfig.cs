using UnityEngine;

namespace Mechanicus.Dungeon.Config
{
    /// <summary>
    /// How a killing hit throws a unit's ragdoll: an explosion at the hit or a push along the hit
    /// ray, with the same strength.
    /// </summary>
    public class RagdollConfig : ScriptableObject
    {
        public bool useExplosion;

        public float pushStrength = 1f;
    }
}
