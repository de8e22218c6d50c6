using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeTacticalPointCollectable : INodePlayer
    {
        // =============== METHODS ================


        bool Active { get; set; }

        void Reset();

        bool CanBeCollected();

        /// <summary>
        /// Collect total or nb tactical point.
        /// </summary>
        void Collect(int nb);

        /// <summary>
        /// Refill nb tactical point.
        /// </summary>
        void Refill(int nb);

        /// <summary>
        /// Current amount, changed by Collect and Refill; GetTacticalPointMax gives the pool's
        /// upper value.
        /// </summary>
        int GetTacticalPoint();

        int GetTacticalPointMax();

        IEnumerable<Transform> GetHitPoints();

        bool IsProps();
        /// <summary>
        /// Scale applied to the collect visual effect for this node.
        /// </summary>
        float GetVfxCollectSizeMultiplier();
    }
}
