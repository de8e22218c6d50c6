/*
 * Adds the captured use count to nbUseInTurn in the equipment's default data: with 1 use already
 * counted and nbUse of 2, the count becomes 3.
 */
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectIEquipmentUse : GameEffectItem<IEquipment>
    {
        private int nbUse;

        public GameEffectIEquipmentUse(IEquipment equipment, int nbUse) : base(equipment)
        {
            this.nbUse = nbUse;
        }

        public override void Apply()
        {
            item.GetDefaultData().nbUseInTurn += nbUse;
        }
    }
}
