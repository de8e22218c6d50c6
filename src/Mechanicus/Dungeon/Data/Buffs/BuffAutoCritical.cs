/*
 * Singleton buff whose ShouldApply returns true only when the used equipment has an
 * EquipmentBehaviourModelCustomizeTechpriest that reports IsWeapon; null equipment or a missing
 * behaviour gives false.
 */
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffAutoCritical : Buff, IBuffSingleton, IBuff
	{
		public bool ShouldApply(IEquipment usedEquipment)
		{
			if (usedEquipment != null)
			{
				EquipmentBehaviourModelCustomizeTechpriest equipmentBehaviourModelCustomizeTechpriest = usedEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
				if (equipmentBehaviourModelCustomizeTechpriest != null && equipmentBehaviourModelCustomizeTechpriest.IsWeapon())
				{
					return true;
				}
			}
			return false;
		}
	}
}
