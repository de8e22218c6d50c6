/*
 * Stores the linked servoskull node as a guid string and resolves it through SearchNodeFactory on
 * every read.
 */
using System;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Equipments {
    public class EquipmentBehaviourServoskullData : EquipmentBehaviourData {
        [SerializeField]
        private string servoskullGuid;

        public NodeServoskull Servoskull {
            get {
                // A null string looks up Guid.Empty, while a non-null string must parse as a Guid.
                Guid guid = servoskullGuid != null ? new Guid(servoskullGuid) : Guid.Empty;
                return SearchNodeFactory.GetNode<NodeServoskull>(guid);
            }
            set {
                servoskullGuid = value.Node.UniqueId.GetGuid().ToString();
            }
        }
    }
}
