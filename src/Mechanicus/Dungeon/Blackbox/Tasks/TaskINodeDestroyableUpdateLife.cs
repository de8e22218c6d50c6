/*
 * Pushes a destroyable node's life to its health HUD. A dead but still active node is shown as
 * regenerating, with its revive countdown. Any other active node shows its current and max health
 * and both armour values instantly. Inactive or null nodes get no steps.
 */
using System;
using System.Collections;

using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeDestroyableUpdateLife : TaskItem<INodeDestroyable>
{
	public TaskINodeDestroyableUpdateLife(INodeDestroyable nodeDestroyable)
		: base(nodeDestroyable)
	{
	}

	public override IEnumerator Execute()
	{
		if (item != null && SearchINodeDestroyableConstraints.Active(item))
		{
			if (SearchINodeDestroyableConstraints.Dead(item))
			{
				AppendStep(new StepINodeObstacleDisable(item));
				AppendStep(new StepHUDINodeDestroyableHealthSetStateRegenerate(item));
				// Progress is the node's ReviveCountdown measured against the configured number of
				// turns needed to reanimate Necrons.
				AppendStep(new StepHUDINodeDestroyableHealthSetRegeneratePercent(item, item.ReviveCountdown, BattleGameplayConfig.GetNbTurnToReanimateNecrons()));
			}
			else
			{
				UpdateLife();
			}
		}
		yield break;
	}

	private void UpdateLife()
	{
		try
		{
			if (item == null || item.GetLife() == null)
			{
				return;
			}
			AppendStep(new StepHUDINodeDestroyableHealthSetStateNormal(item));
			AppendStep(new StepHUDINodeDestroyableHealthSet(item, item.GetLife().Get(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH), item.GetLife().GetMax(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH), item.GetLife().Get(Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().Get(Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(Mechanicus.Data.Entities.EntityLife.TYPE.ARMOR_ENERGETIC)).SetInstant());
			// Only Mechanicus-owned nodes also refresh the character UI; the null checks avoid
			// reading a missing player or faction.
			if (!(item.GetPlayer() == null) && !(item.GetPlayer().Faction == null) && item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
			{
				AppendStep(new StepUICharactersRefresh(item as INodePlayable));
			}
		}
		catch (Exception)
		{
		}
	}
}
