/*
 * Buff as seen by UI: name, description, decrease rule, turn count, icon.
 */
using UnityEngine;

public interface IUIBuff
{
	string GetName();
	string GetDescription();
	Mechanicus.Dungeon.Data.Buffs.Buff.DECREASE_BEHAVIOUR GetDecreaseBehaviour();
	int GetNbTurn();
	Sprite GetIcon();
}
