/*
 * Runs the servoskull attach skill as a coroutine. It flies the servoskull along a given grid path
 * and attaches it to the target node. On arrival, a scan behaviour may reveal a Necron's life and
 * collect tactical points. The target's destroyable, collectable and buff components are looked up
 * before the base skill runs, and they decide every later branch. When the target is a Necron or a
 * collectable, the skull then flies back to whatever it followed before, or to its owner, along a
 * path computed on the flying grid.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks {
	using System.Collections;
	using Mechanicus.Dungeon.Blackbox.Actions;
	using Mechanicus.Dungeon.Data.Level;
	using Mechanicus.Dungeon.Data.Libraries;
	using Mechanicus.Dungeon.Data.Skills;
	using Mechanicus.Dungeon.Entities;
	using Mechanicus.Dungeon.Helpers;
	using Mechanicus.Dungeon.Vfxs;

	using System;
	using ZenveVik.PathFinding;
	using System.Collections.Generic;
	using UnityEngine;

	public class TaskSkillServoskullAttachExecute : TaskSkillServoskullExecute {

		GridPath gridPath = null;
		Node follow;
		INodeDestroyable nodeDestroyable;
		INodeTacticalPointCollectable nodeCollectable;
		INodeBuffable itemNodeBuffable;
		Node previousFollow;

		public TaskSkillServoskullAttachExecute () : base () {
			//Null
		}

		public TaskSkillServoskullAttachExecute (INodeSkillable nodeSkillable, ISkill skill, GridPath gridPath, Node follow) : base (nodeSkillable, skill) {
			this.gridPath = gridPath;
			this.follow = follow;
		}

		public override IEnumerator Execute () {
			itemNodeBuffable = item as INodeBuffable;
			// Cached up front so that CanGoBack, RevealLife and Collect all test the same
			// components for the target.
			nodeDestroyable = follow.GetComponent<INodeDestroyable> ();
			nodeCollectable = follow.GetComponent<INodeTacticalPointCollectable> ();

			yield return base.Execute ();

			// Recorded before Go replaces the follow target; GoBack needs this original host as
			// its destination.
			previousFollow = nodeServoskull.data.Follow;
			if (previousFollow == null) {
				previousFollow = nodeServoskull.data.Owner.Node;
			}

			//Waiting Owner camera to move to servoskill
			yield return new ZenveVik.Utils.YieldInstruction.CustomWaitForNextFrame ();
			yield return Go (gridPath, follow, CustomBehaviour);
			yield return GoBack ();
			AppendStep (new Timelines.StepUITurnEntitiesRefresh ());
		}

		IEnumerator Go (GridPath path, Node nodeToFollow, Func<IEnumerator> customBehaviour) {
			// The skull's current height is added to every waypoint so it keeps its altitude
			// instead of dropping to the path's ground positions.
			float offsetY = servoskull.Get ().transform.position.y;

			//Farie vol du servoskull
			AddAction (new ActionINodeSkillableMoveBeganFactory (servoskull));

			//Déplacer le servoskull
			yield return new WaitUntil (() => {
				// Moves are only queued once the skull no longer reports following a node.
				return !nodeServoskull.IsFollow ();
			});

			int i = 0;
			foreach (Vector3 position in path.GetVectorPath ()) {
				//Skip player position
				if (i == 0) {
					i++;
					continue;
				}
				Vector3 newPosition = position;
				newPosition.y += offsetY;
				AddAction (new ActionINodeSkillableMoveFactory (servoskull, newPosition, servoskull.GetAttributes ().GetValue<Data.Attributes.AttributeMovementSpeed> ()));
			}

			//End vol du servoskull
			AddAction (new ActionINodeSkillableMoveEndedFactory (servoskull));

			// Lets the queued flight play out fully before the skull is attached at the
			// destination.
			yield return WaitUntilTimelineEmpty.Default;

			//Attacher le servoskull
			yield return Execute (new TaskNodeServoskullFollowSet (nodeServoskull, nodeToFollow, customBehaviour));

			// Refreshes the controllable state of the skull's node once it is attached.
			yield return Execute (new TaskNodeRefreshState (servoskull.GetINodeControllable ().Get (), true, false));
			yield return WaitUntilTimelineEmpty.Default;
		}

		bool CanGoBack () {
			// A non-Necron destroyable with no collectable component leaves the skull attached to
			// the target.
			return (nodeDestroyable != null && nodeDestroyable.IsNecron ()) || nodeCollectable != null;
		}

		IEnumerator GoBack () {
			if (!CanGoBack ()) {
				yield break;
			}

			INodeMovable nodeMoveable = nodeServoskull;
			// Both endpoints are resolved on the flying grid, from the target's cell to the
			// previous host's cell.
			GridPath backPath = GridPath.CalculatePath (nodeMoveable, BattleManager.GridManager.GetGrid (Data.Grid.GridManager.GRID.Grid_Flying), BattleManager.GridManager.GetGrid (Data.Grid.GridManager.GRID.Grid_Flying).GetNode (follow.data.GetGridNode ().Position), BattleManager.GridManager.GetGrid (Data.Grid.GridManager.GRID.Grid_Flying).GetNode (previousFollow.data.GetGridNode ().Position));

			backPath.RemoveFirst ();
			backPath.ApplyModifiers (((INodeMovable)nodeServoskull).GetSeeker ());
			// Passes no custom behaviour, so nothing is scanned or collected on the way back.
			yield return Go (backPath, previousFollow, null);
		}

		IEnumerator CustomBehaviour () {
			AppendStep (new Timelines.StepVFXPlay<VFX> (ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary> ().servoskullScanObject, nodeServoskull.Model.transform.position).SetParent (nodeServoskull.Model.transform));
			yield return RevealLife ();
			yield return Collect ();
		}

		IEnumerator RevealLife () {
			// The life reveal only applies to Necron targets.
			if (nodeDestroyable == null || !nodeDestroyable.IsNecron () ) {
				yield break;
			}

			AppendStep (new Timelines.StepFmodEventPlayOneShotAttached ("event:/SFX/Character/Servoskull_fight/M_sfx_Servoskull_Scanne", servoskull.Get ().gameObject));
			AppendStep (new Timelines.StepVFXPlay<VFX> (ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary> ().genericDebuffAdded, nodeDestroyable.GetCenterPosition ()));

			AddAction (new ActionINodeDestroyableRevealLife (nodeDestroyable, false));
			// Shows the Necron reveal-life tutorial, passing the saved story entry for it.
			yield return Execute (new TaskTutorialPopup (ArkMechanicus.UI.UITutoStoryManager.POSITION.MIDDLE, ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.StoryLibrary> ().tutoBattleNecronRevealLife.messages, Saves.SaveManager.Get ().dataArk.story.tutoBattleNecronRevealLife));
		}

		IEnumerator Collect () {
			if (nodeCollectable == null || !SearchINodeTacticalPointCollectableConstraints.CanBeCollected (nodeCollectable)) {
				yield break;
			}

			int nbCognition = 1;
			// With the extract buff, the skull takes all of the target's points instead of just
			// one.
			if (itemNodeBuffable != null && itemNodeBuffable.GetBuffs ().Get<Data.Buffs.BuffServoskullExtract> () != null ) {
				nbCognition = nodeCollectable.GetTacticalPoint ();
			}
			// The amount is capped by the player's empty cognition. For example, 3 points with 2
			// free slots gives 2, and no free slots gives 0.
			nbCognition = Mathf.Clamp (nbCognition, 0, SearchNodePlayerConstraints.GetEmptyCognition ());

			if (nbCognition == 0) {
				yield break;
			}

			AppendStep (new Timelines.StepFmodEventPlayOneShotAttached ("event:/SFX/Character/Servoskull_fight/M_sfx_Servoskull_Scanne", servoskull.Get ().gameObject));
			yield return Execute (new TaskINodeTacticalPointCollect (nodeCollectable, nodeServoskull, nbCognition));
		}

	}
}
