/*
 * Entity component that lists objects to trigger. SetupData passes it to the node's data via
 * Setup(this), and GetName returns the base data's unitName.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronProps : Entity<NecronPropsDataBase, NodeNecronProps>
    {
        /// <summary>
        /// These are plain GameObjects. The warning asks designers to give each one an
        /// INodeInteractive, which the field type itself does not enforce.
        /// </summary>
        [InfoBox("nodeInteractivesToTrigger needs INodeInteractive items", InfoMessageType.Warning)]
        public List<GameObject> nodeInteractivesToTrigger = new List<GameObject>();

        protected override void SetupEntity()
        {
        }

        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
        }

        public override string GetName()
        {
            return baseData.unitName;
        }
    }
}
