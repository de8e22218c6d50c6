/*
 * Closes a skill use, but only for nodes owned by the Mechanicus player. For a controllable node
 * it may first show a one-time tutorial about having no more actions. It then hands control back
 * to the node while ActiveAlive holds, and otherwise ends the current battle turn entity.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public class TaskINodeSkillableSkillEnd : TaskItem<INodeSkillable> {
		ISkill 	skill;

		public TaskINodeSkillableSkillEnd (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable) {
			this.skill = skill;
		}

		public override IEnumerator Execute ()
		{
			// Nodes of any other player stop here, so their skills never reach the tutorial or the
			// control task.
			if (item.GetNodePlayer () != DungeonManager.GetMechanicus ()) {
				yield break;
			}

			INodeControllable itemControllable = item as INodeControllable;
			if (itemControllable != null) {
				yield return Execute (itemControllable);
			}
		}

		IEnumerator Execute (INodeControllable itemControllable)
		{
			// The tutorial check comes first, so the popup appears before control is handed back
			// or the turn ends.
			yield return CheckNoMoreActions (itemControllable);
			if (itemControllable.ActiveAlive ()) {
				yield return Execute (new TaskINodeControllableControl (itemControllable));
			}
            else {
                yield return Execute(new TaskBattleTurnEntityExecuteEnd());
            }
        }

		IEnumerator CheckNoMoreActions (INodeControllable itemControllable)
		{
			// Each guard skips the popup: the tutorial's saved state is already ended, the node is
			// not active and alive, or HasNoMoreAction(false) is false.
			if (SaveManager.Get ().dataArk.story.tutoBattleNoMoreActions.isEnded) {
				yield break;
			}

			if (!itemControllable.ActiveAlive ()) {
				yield break;
			}

			if (!itemControllable.HasNoMoreAction (false)) {
				yield break;
			}

			yield return Execute (new TaskTutorialPopup ((UITutoStoryManager.POSITION.MIDDLE), AssetLibrary.Get<StoryLibrary> ().tutoBattleNoMoreActions.messages, SaveManager.Get ().dataArk.story.tutoBattleNoMoreActions, 0f));
		}
    }
}
