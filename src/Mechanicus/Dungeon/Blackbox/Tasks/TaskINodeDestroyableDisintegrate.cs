/*
 * Resolves the destruction of a destroyable node. A Necron-owned node that holds tactical points
 * first hands them to the Mechanicus player, and then the node's state is refreshed and it is
 * despawned. After that, specific Necron lord and C'tan node types unlock achievements. Last, the
 * node's own disintegration follow-up task runs, if it supplies one, with the stored killer as its
 * source.
 */
using System.Collections;

using Mechanicus.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeDestroyableDisintegrate : TaskItem<INodeDestroyable>
{
	/// <summary>
	/// Player credited with the kill; used only as the source of the node's own follow-up task at
	/// the end of Execute.
	/// </summary>
	private INodePlayer killer;

	public TaskINodeDestroyableDisintegrate(INodeDestroyable nodeDestroyable, INodePlayer killer)
		: base(nodeDestroyable)
	{
		this.killer = killer;
	}

	public override IEnumerator Execute()
	{
		if (item.GetPlayer().Faction.type == Faction.TYPE.NECRON)
		{
			INodeTacticalPointCollectable nodeCollectable = item as INodeTacticalPointCollectable;
			if (nodeCollectable != null && SearchINodeTacticalPointCollectableConstraints.CanBeCollected(nodeCollectable))
			{
				int nbTacticalPoint = SearchINodeTacticalPointCollectableConstraints.GetTacticalPointCollectable(DungeonManager.GetMechanicus(), nodeCollectable);
				// A zero amount skips the collect task entirely, so no empty collection is played
				// out.
				if (nbTacticalPoint != 0)
				{
					yield return Execute(new TaskINodeTacticalPointCollect(nodeCollectable, DungeonManager.GetMechanicus(), nbTacticalPoint));
				}
			}
		}
		yield return Execute(new TaskNodeRefreshState(item.Get(), true, false));
		yield return Execute(new TaskNodeDespawn(item.Get()));
		if (item is NodeNecronLordAgrolekh)
		{
			AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_2));
		}
		if (item is NodeNecronLordEkropis)
		{
			AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_3));
		}
		if (item is NodeNecronLordUbjao)
		{
			AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_4));
		}
		if (item is NodeNecronLordMhelob)
		{
			AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_5));
		}
		if (item is NodeNecronLordNeftusk)
		{
			AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_6));
		}
		if (item is NodeNecronLordSzaregon)
		{
			AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_21));
			// The extra achievement needs the saved story's overall Necron countdown to still be
			// below the configured maximum; at or above it, only the first achievement unlocks.
			if (SaveManager.Get().dataArk.story.OverallNecronCountdown < GameplayConfig.MAX_OVERALL_AWAKENING_NECRON)
			{
				AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_22));
			}
		}
		if (item is NodeNecronCtan)
		{
			AppendStep(new StepUnlockAchievement(AchievementConfig.ACH_BASE_11));
		}
		// Null means the node type has no extra disintegration behaviour; otherwise the task is
		// bound to this node and killer before it runs.
		ITaskINodeDestroyable task = item.GetTaskDisintegrated();
		if (task != null)
		{
			task.SetINodeDestroyable(item);
			task.SetSource(killer);
			yield return Execute(task);
		}
	}
}
