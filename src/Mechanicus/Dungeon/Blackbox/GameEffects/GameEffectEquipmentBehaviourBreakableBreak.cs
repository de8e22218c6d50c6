/*
 * Sets the isBroken flag in the equipment's breakable behaviour data to the captured value. The
 * data is fetched from the equipment through GetData, not from the behaviour object, so the
 * equipment's own state is what changes.
 */
using UnityEngine;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectEquipmentBehaviourBreakableBreak : GameEffectIEquipmentBehaviour<EquipmentBehaviourBreakable>
    {
        private bool breakValue;

        public GameEffectEquipmentBehaviourBreakableBreak(IEquipment equipment, EquipmentBehaviourBreakable behaviour, bool breakValue) : base(equipment, behaviour)
        {
            this.breakValue = breakValue;
        }

        public override void Apply()
        {
            GetData<EquipmentBehaviourBreakableData>().isBroken = breakValue;
        }
    }
}
