/*
 * Sets up a destroyable node's starting health and armour. Max health is cut by a random amount,
 * and extra armour points are split between energetic and physical by the node's armour type.
 * Current and max values are then written to its life. A scanned node then gets its health bar
 * revealed and refreshed through the life-update task.
 */
using System.Collections;

using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeDestroyableInit : TaskItem<INodeDestroyable>
{
	public TaskINodeDestroyableInit(INodeDestroyable nodeDestroyable)
		: base(nodeDestroyable)
	{
	}

	public override IEnumerator Execute()
	{
		int hpMax = (int)item.GetAttributes().GetValue<AttributeHPMax>();
		// Int Random.Range excludes its upper bound, so 0 to GetRandomHpDamageWhenInit inclusive
		// is removed; e.g. max 10 with random damage 3 gives 7 to 10.
		hpMax -= Random.Range(0, item.GetRandomHpDamageWhenInit() + 1);
		// Floors health at 1 so random damage never spawns a node at zero; a value already at or
		// above 1 is unchanged.
		hpMax = Mathf.Clamp(hpMax, 1, hpMax);
		int nbArmor = item.GetArmorWhenInit();
		int nbEnerAdded = 0;
		int nbPhysAdded = 0;
		switch (item.GetArmorTypeWhenInit())
		{
		case Mechanicus.Data.Entities.EntityControllableDataBase.ARMOR_TYPE.RANDOM_SINGLE:
			// All armour points go to one type, chosen by a single coin flip.
			if (Random.Range(0, 2) == 0)
			{
				nbEnerAdded = nbArmor;
			}
			else
			{
				nbPhysAdded = nbArmor;
			}
			break;
		case Mechanicus.Data.Entities.EntityControllableDataBase.ARMOR_TYPE.RANDOM:
			// Each point is flipped separately, so 4 points may split as 1 energetic and 3
			// physical.
			for (int i = 0; i < nbArmor; i++)
			{
				if (Random.Range(0, 2) == 0)
				{
					nbEnerAdded++;
				}
				else
				{
					nbPhysAdded++;
				}
			}
			break;
		case Mechanicus.Data.Entities.EntityControllableDataBase.ARMOR_TYPE.PHYSICAL:
			nbPhysAdded = nbArmor;
			break;
		case Mechanicus.Data.Entities.EntityControllableDataBase.ARMOR_TYPE.ENERGETIC:
			nbEnerAdded = nbArmor;
			break;
		}
		int armorEnergicMax = (int)item.GetAttributes().GetValue<AttributeArmorEnergeticMax>();
		armorEnergicMax += nbEnerAdded;
		// Floors the armour max at 0; positive values pass through unchanged.
		armorEnergicMax = Mathf.Clamp(armorEnergicMax, 0, armorEnergicMax);
		int armorPhysicMax = (int)item.GetAttributes().GetValue<AttributeArmorPhysicalMax>();
		armorPhysicMax += nbPhysAdded;
		armorPhysicMax = Mathf.Clamp(armorPhysicMax, 0, armorPhysicMax);
		item.GetLife().SetMax(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH, hpMax);
		// Current values are set equal to the new maxima, so the node starts at full health and
		// armour.
		item.GetLife().Set(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH, hpMax);
		item.GetLife().SetMax(Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_ENERGETIC, armorEnergicMax);
		item.GetLife().Set(Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_ENERGETIC, armorEnergicMax);
		item.GetLife().SetMax(Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_PHYSICAL, armorPhysicMax);
		item.GetLife().Set(Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_PHYSICAL, armorPhysicMax);
		if (item.IsScanned())
		{
			AppendStep(new StepHUDINodeDestroyableHealthReveal(item));
			yield return Execute(new TaskINodeDestroyableUpdateLife(item));
		}
	}
}
