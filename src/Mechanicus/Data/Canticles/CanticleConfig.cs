using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Canticles
{
    /// <summary>
    /// Every prayer of the campaign, one asset per prayer and level.
    /// </summary>
    [CreateAssetMenu(menuName = "Config/Canticles")]
    public class CanticleConfig : SerializedScriptableObject
    {
        [SerializeField]
        private List<Canticle> canticles = new List<Canticle>();

        /// <summary>
        /// A new list each call, so callers may filter or extend it.
        /// </summary>
        public List<Canticle> GetAllCanticles()
        {
            return new List<Canticle>(canticles);
        }

        /// <summary>
        /// Returns null when no prayer of that kind and level is listed.
        /// </summary>
        public Canticle GetCanticle(CANTICLE type, CANTICLE_LEVEL level)
        {
            return canticles.Find(c => c != null && c.type == type && c.level == level);
        }
    }
}
