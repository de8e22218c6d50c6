/*
 * Links ground trap trigger settings to an AreaTriggerGroundTrap chosen from the scene. Setup
 * passes this component to that node's data, or logs a warning and stops when no node is assigned.
 * In the editor the object is kept on the node's position.
 */
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class AreaTriggerGroundTrapDataMb : AreaTriggerDataMb, ISetupable
    {
        #region DUNGEON_NODE

        [Required(InfoMessageType.Error)]
        [SerializeField, SceneObjectsOnly,OnValueChanged("OnNodeChanged"),BoxGroup("Node",true,false), HideLabel]
        protected AreaTriggerGroundTrap node;

        void ISetupable.Setup()
        {
            if (node == null)
            {
                Debug.LogWarning(gameObject.name + " needs a AreaTriggerGroundTrap!");
                return;
            }

            node.data.Setup(this);
        }

        /// <summary>
        /// Snaps this object onto the node whenever the field changes, so the trigger data sits
        /// where the trap sits; a null node leaves the position alone.
        /// </summary>
        private void OnNodeChanged()
        {
            if (node == null)
                return;

            transform.position = node.transform.position;
        }

        /// <summary>
        /// Runs on each inspector redraw outside play mode, so moving the node in the scene pulls
        /// this object along.
        /// </summary>
        [OnInspectorGUI]
        protected virtual void OnInspectorGUI()
        {
            if (!Application.isPlaying)
            {
                OnNodeChanged();
            }
        }

        GameObject ISetupable.gameObject => gameObject;

        #endregion
    }
}
