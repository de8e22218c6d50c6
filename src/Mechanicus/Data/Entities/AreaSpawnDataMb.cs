/*
 * On Awake, converts the cubes under boundsContainer into grid node coordinates through
 * GridManager. During setup it passes itself to the AreaSpawn found on this object or its
 * children, so that node's data can read these settings; if no AreaSpawn is found, setup does
 * nothing.
 */
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class AreaSpawnDataMb : SerializedMonoBehaviour, ISetupable
    {
        #region DUNGEON_NODE

        [SerializeField]
        [Required("The bounds container has to contain a list of scaled 1x1x1 cube to determine the size of the platform",InfoMessageType.Error)]
        private GameObject boundsContainer;

        public bool forReinforcement;
        
        /// <summary>
        /// Filled in Awake, replacing whatever was serialized, and read-only in the inspector.
        /// </summary>
        [DisableInEditorMode, DisableInPlayMode]
        public List<Vector3> gridNodeCoordinates = new List<Vector3>();


        private void Awake()
        {
            gridNodeCoordinates = GridManager.GetGridNodeCoordinates(boundsContainer);
        }

        #endregion

        void ISetupable.Setup()
        {
            var areaSpawn = GetComponentInChildren<AreaSpawn>();

            if (areaSpawn == null)
                return;

            areaSpawn.data.Setup(this);
        }

        /// <summary>
        /// Explicit interface member that hands ISetupable callers this component's GameObject.
        /// </summary>
        GameObject ISetupable.gameObject => gameObject;
    }
}
