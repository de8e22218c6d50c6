/*
 * Shows or hides one troop type's hub model from the saved unlock state, picks the vanguard look,
 * and hands the troop's saved data to hover buttons.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using UnityEngine;

public class ArkMechTroopSlot : MonoBehaviour
{
	public EntityDataBase.TYPE type;

	public GameObject target;

	public void Init()
	{
		if (SaveManager.Get().dataArk.team.IsTroopUnlocked(type))
		{
			target.SetActive(value: true);
			// Both vanguard types take the Alpha Primus look once tier 3 is unlocked and the
			// normal look otherwise; target needs that switch among its children.
			if (type == EntityDataBase.TYPE.SKITARII_VANGUARD || type == EntityDataBase.TYPE.SKITARII_VANGUARD_MELEE)
			{
				if (SaveManager.Get().dataArk.team.IsTroopTierUnlocked(type, 3))
				{
					target.GetComponentInChildren<NodeSkitariiVanguardAlphaPrimusSwitch>().SetAlphaPrimus();
				}
				else
				{
					target.GetComponentInChildren<NodeSkitariiVanguardAlphaPrimusSwitch>().SetNormal();
				}
			}
		}
		else
		{
			target.SetActive(value: false);
		}
	}

	public bool IsUnlocked()
	{
		return SaveManager.Get().dataArk.team.IsTroopTierUnlocked(type, 1);
	}

	public EntityData GetData()
	{
		return SaveManager.Get().dataArk.team.GetTroop(type);
	}
}
