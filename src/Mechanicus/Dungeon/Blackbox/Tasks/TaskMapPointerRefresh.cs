using System.Collections;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	/// <summary>
	/// Shows at most four living markers; the rest and dead ones are hidden. Null markers or
	/// markers without a unit are left untouched.
	/// </summary>
	public class TaskMapPointerRefresh : TaskItem<Map>
	{
		public TaskMapPointerRefresh(Map map) : base(map)
		{
		}

		public override IEnumerator Execute()
		{
			int count = 0;
			foreach (var nodeDungeonPointer in item.GetMechanicusPointers())
			{
				if (nodeDungeonPointer == null)
				{
					continue;
				}
				if (nodeDungeonPointer.nodeControllable == null)
				{
					continue;
				}
				// Defaults to dead, so a unit whose check throws is hidden instead of halting the
				// refresh.
				bool isDead = true;
				try
				{
					// if this unit is not present we might have some pointers with empty nodecontrollables
					// so we have no choice but to activate exception handling to make sure the game continues
					// and with this we can at least remove them quietly from dungeon without breaking anything
					isDead = SearchAllConstraints.Dead(nodeDungeonPointer.nodeControllable);
				}
				catch (System.Exception)
				{
				}
				if (count >= 4 || isDead)
				{
					AppendStep(new StepGameObjectHide(nodeDungeonPointer.gameObject));
				}
				else
				{
					AppendStep(new StepGameObjectShow(nodeDungeonPointer.gameObject));
					count++;
				}
			}
			yield break;
		}
	}
}
