/*
 * Adds a task, an activity UI flag and a list of objects to trigger on top of the shared area
 * trigger data. Setup passes this component to the AreaTriggerAll on this object or its children
 * and does nothing when there is none.
 */
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class AreaTriggerAllDataMb : AreaTriggerDataMb, ISetupable
    {
        #region DUNGEON_NODE

        public ITaskIAreaTriggerTask task;
        public bool deactiveNecronActivityUi;

        /// <summary>
        /// Holds GameObjects; the warning only reminds designers that they need INodeInteractive
        /// items, which nothing here checks.
        /// </summary>
        [Required][InfoBox("nodeInteractivesToTrigger needs INodeInteractive items", InfoMessageType.Warning)]
        public List<GameObject> nodeInteractivesToTrigger = new List<GameObject>();
        
        #endregion
        
        
        void ISetupable.Setup()
        {
            var areaTriggerAll = GetComponentInChildren<AreaTriggerAll>();

            if (areaTriggerAll == null)
                return;

            areaTriggerAll.data.Setup(this);
        }

        GameObject ISetupable.gameObject => gameObject;
    }
}
