/*
 * Serializable save state for a Necron archive tactical point: whether it is active and its
 * tactical point count.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public class NodeTacticalPointNecronArchiveData : ISavedInjectable
    {
        public bool isActive;
        public int tacticalPoint;

        public NodeTacticalPointNecronArchiveData()
        {
        }

        /// <summary>
        /// Prepares the entity first, then starts the point as active with 0 tactical points.
        /// </summary>
        public void Setup(NecronTacticalPointCollectableArchive entity)
        {
            entity.Setup();

            tacticalPoint = 0;
            isActive = true;
        }

        public void Init(NodeTacticalPointNecronArchive node)
        {
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
        }
    }
}
