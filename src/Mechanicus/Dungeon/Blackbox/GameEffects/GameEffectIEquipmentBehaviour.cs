/*
 * Base for effects on a single equipment behaviour. It keeps the equipment and the behaviour, and
 * GetData reads the behaviour's data from the equipment using the type the subclass names.
 */
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public abstract class GameEffectIEquipmentBehaviour<T> : GameEffect where T : IEquipmentBehaviour
    {
        protected IEquipment equipment;
        protected T behaviour;

        protected GameEffectIEquipmentBehaviour(IEquipment equipment, T behaviour)
        {
            this.equipment = equipment;
            this.behaviour = behaviour;
        }

        protected DATA GetData<DATA>() where DATA : EquipmentBehaviourData
        {
            return equipment.GetData<DATA>();
        }
    }
}
