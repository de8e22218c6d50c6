/*
 * Behaviour exposing a public, initially empty list of player buffs for the owner.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourOwnerPlayerBuffable : EquipmentBehaviour<EquipmentBehaviourOwnerPlayerBuffableData>
    {
        public List<BuffPlayer> buffs = new List<BuffPlayer>();
    }
}
