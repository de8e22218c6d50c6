/*
 * Shared base for area trigger settings: in Awake it turns the cubes under boundsContainer into
 * grid node coordinates through GridManager, and it stores which players can trigger the area,
 * whether it is shown, its awake level and whether movement should stop. Subclasses add their own
 * setup.
 */
using System.Collections.Generic;
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public abstract class AreaTriggerDataMb : SerializedMonoBehaviour
    {
        #region DUNGEON_NODE

        [SerializeField]
        [Required("The bounds container has to contain a list of scaled 1x1x1 cube to determine the size of the platform",InfoMessageType.Error)]
        private GameObject boundsContainer;

        [AssetList(Path = "/Data/Players")]
        public List<Player> playerTriggerables;

        public bool isShown;

        /// <summary>
        /// Defaults to the enum value 0.
        /// </summary>
        [AwakeLevelForLD] public AWAKE_LEVEL awakeLevel = 0;

        public bool doNotStopMove;
        
        [DisableInEditorMode, DisableInPlayMode]
        public List<Vector3> gridNodeCoordinates = new List<Vector3>();


        /// <summary>
        /// Private, so a subclass that declares its own Awake would replace this one for Unity and
        /// leave gridNodeCoordinates unfilled.
        /// </summary>
        private void Awake()
        {
            gridNodeCoordinates = GridManager.GetGridNodeCoordinates(boundsContainer);
        }

        #endregion
    }
}
