/*
 * Collects tactical points, shown to the player as cognition, from a collectable item, and queues
 * the visual steps and state-changing actions that go with the collection. Execute picks one of
 * three routes from what the constructor stored: a player with no hacker, a techpriest hacker, or
 * a servoskull hacker. Each route adds collect actions and awards the points through
 * TaskNodePlayerTacticalPointAdd, which only the player route can skip. Each route then hides the
 * item's point bar or shows it, depending on whether the item can still be collected.
 */
using System;
using System.Collections;
using DG.Tweening;
using I2.Loc;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeTacticalPointCollect : TaskINodeTacticalPointItem, ITaskIAreaTrigger
	{
		/// <summary>
		/// Set only by the hacker constructor. The player constructor leaves it null, so on that
		/// path the techpriest and servoskull routes are never reached.
		/// </summary>
		private INodeHacker nodeHacker;

		/// <summary>
		/// Set only by the player constructor. When it is non-null, Execute takes the no-hacker
		/// route before it even looks at the hacker.
		/// </summary>
		private NodePlayer nodePlayer;

		private int nbTacticalPoint;

		private Vector3? position;

		private bool instant;

		private bool doNotAddCognition;

		/// <summary>
		/// Static, so it is shared by every instance. It is raised on the techpriest and servoskull
		/// routes before their collect steps are queued, and never on the player route.
		/// </summary>
		public static event Action<INodeHacker, INodeTacticalPointCollectable, int> OnCognitionCollected;

		public TaskINodeTacticalPointCollect(INodeTacticalPointCollectable node, [NotNull] INodeHacker nodeHacker, int nbTacticalPoint)
			: base(node)
		{
			this.nodeHacker = nodeHacker;
			this.nbTacticalPoint = nbTacticalPoint;
		}

		public TaskINodeTacticalPointCollect(INodeTacticalPointCollectable node, NodePlayer nodePlayer, int nbTacticalPoint, Vector3? position = null)
			: base(node)
		{
			this.nodePlayer = nodePlayer;
			this.nbTacticalPoint = nbTacticalPoint;
			this.position = position;
		}

		/// <summary>
		/// Skips the look-at, the animation and the fixed waits on the hacker routes. The player
		/// route ignores this flag and always waits 1.3 seconds. Returns this so the call can be
		/// chained after construction.
		/// </summary>
		public TaskINodeTacticalPointCollect SetInstant()
		{
			instant = true;
			return this;
		}

		/// <summary>
		/// Only the player route reads this flag. There it skips TaskNodePlayerTacticalPointAdd
		/// while still collecting from the item and updating its bar.
		/// </summary>
		public TaskINodeTacticalPointCollect DoNotAddCognition()
		{
			doNotAddCognition = true;
			return this;
		}

		/// <summary>
		/// If no player was given and the hacker is neither a techpriest nor a servoskull, the task
		/// queues nothing.
		/// </summary>
		public override IEnumerator Execute()
		{
			if (nodePlayer != null)
			{
				yield return Collect();
				yield break;
			}
			NodeTechpriest techpriest = nodeHacker as NodeTechpriest;
			if (techpriest != null)
			{
				yield return Collect(techpriest);
				yield break;
			}
			NodeServoskull servoskull = nodeHacker as NodeServoskull;
			if (servoskull != null)
			{
				yield return Collect(servoskull);
			}
		}

		/// <summary>
		/// The skillable passed in by the area trigger is ignored.
		/// </summary>
		void ITaskIAreaTrigger.SetINodeSkillable(INodeSkillable nodeSkillable)
		{
		}

		private IEnumerator Collect()
		{
			yield return CollectNoHacker(item.GetCenterPosition(), null);
		}

		private IEnumerator Collect(NodeTechpriest techpriest)
		{
			// The tutorial popup task runs to completion first, so the event and all collect steps
			// follow it.
			yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleCollectArchive.messages, SaveManager.Get().dataArk.story.tutoBattleCollectArchive));
			if (TaskINodeTacticalPointCollect.OnCognitionCollected != null)
			{
				TaskINodeTacticalPointCollect.OnCognitionCollected(nodeHacker, item, nbTacticalPoint);
			}
			if (!instant)
			{
				AppendStep(new StepWait(0.2f));
				if (item != null)
				{
					AppendStep(new StepINodeLookAt(techpriest, item.GetCenterPosition()));
					AppendStep(new StepINodeAnimateStateFactory(techpriest, NodeConfig.TRIGGER.Interract));
				}
				AppendStep(new StepWait(0.5f));
			}
			yield return Collect(nodeHacker.GetCenterPosition());
		}

		private IEnumerator Collect(NodeServoskull servoskull)
		{
			if (TaskINodeTacticalPointCollect.OnCognitionCollected != null)
			{
				// Subscribers receive the servoskull's owner rather than the servoskull itself.
				TaskINodeTacticalPointCollect.OnCognitionCollected(servoskull.data.Owner, item, nbTacticalPoint);
			}
			yield return Collect(servoskull.transform.position);
		}

		private IEnumerator Collect(Vector3 position)
		{
			AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cognitionExtractionAlone, item.GetCenterPosition(), item.GetCenterPosition()).SetScale(Vector3.one * item.GetVfxCollectSizeMultiplier()));
			if (!instant)
			{
				AppendStep(new StepWait(1.3f));
			}
			AppendStep(new StepHUDINodeTextInfoShow(item, 1.3f).SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition, nbTacticalPoint), ColorConstant.cognitionUIColor));
			// The hacker and the item each record the same count, and the nested task below then
			// credits the hacker's player with it.
			AddAction(new ActionINodeHackerCollect(nodeHacker, nbTacticalPoint));
			AddAction(new ActionINodeTacticalPointCollectableCollect(item, nbTacticalPoint));
			yield return Execute(new TaskNodePlayerTacticalPointAdd(nodeHacker.GetNodePlayer(), nbTacticalPoint));
			// Checked only after the collect actions and the point-add task are queued. If the
			// item cannot be collected again, it is disabled and its bar is hidden; otherwise the
			// bar is shown.
			if (!SearchINodeTacticalPointCollectableConstraints.CanBeCollected(item))
			{
				AddAction(new ActionINodeTacticalPointCollectableDisable(item));
				AppendStep(new StepHUDTacticalPointBarHide(item));
			}
			else
			{
				AppendStep(new StepHUDTacticalPointBarShow(item));
			}
		}

		private IEnumerator CollectNoHacker(Vector3 position, INode source)
		{
			// Collect() passes the item's center, so the second argument, position minus that
			// center, is a zero vector.
			AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cognitionExtractionAlone, position, position - item.GetCenterPosition()).SetScale(Vector3.one * item.GetVfxCollectSizeMultiplier()));
			AppendStep(new StepHUDINodeTextInfoShow(item, 1.3f).SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition, nbTacticalPoint), ColorConstant.cognitionUIColor));
			AppendStep(new StepWait(1.3f));
			AddAction(new ActionINodeTacticalPointCollectableCollect(item, nbTacticalPoint));
			if (!doNotAddCognition)
			{
				yield return Execute(new TaskNodePlayerTacticalPointAdd(nodePlayer, nbTacticalPoint));
			}
			// Uses the same end-of-collection check as the hacker route.
			if (!SearchINodeTacticalPointCollectableConstraints.CanBeCollected(item))
			{
				AddAction(new ActionINodeTacticalPointCollectableDisable(item));
				AppendStep(new StepHUDTacticalPointBarHide(item));
			}
			else
			{
				AppendStep(new StepHUDTacticalPointBarShow(item));
			}
		}
	}
}
