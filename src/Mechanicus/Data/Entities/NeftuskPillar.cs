/*
 * Entity component that carries a list of INodeInteractive. SetupData passes it to the node's data
 * via Setup(this), and GetName returns the base data's unitName.
 */
using System.Collections.Generic;
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NeftuskPillar : Entity<NeftuskPillarDataBase, NodeNeftuskPillar>
    {
        /// <summary>
        /// Starts as null, unlike the list fields on the other entities, so readers must check it
        /// before iterating.
        /// </summary>
        public List<INodeInteractive> nodeInterractives = null;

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
