/*
 * Drives the Ctan fire wave. When the caster is the Ctan node, it maps every grid node held by an
 * active, alive destroyable of the player. It then plays a camera, animation and wait intro, and
 * sends four waves (top, bottom, right, left) across the 1x1 grid. Each wave moves a VFX tile by
 * tile along two parallel tracks and hits a destroyable the first time a track reaches it. The hit
 * set is shared by all waves, so no unit is hit twice. Trigger event cleanup and the base execute
 * run last.
 */
using UnityEngine;
using System.Collections;
using Mechanicus.Dungeon.Config;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Grid;
using ZenveVik.PathFinding;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillCtanFireWavePrepare : TaskINodeSkillableSkillPrepare
	{
		public TaskSkillCtanFireWavePrepare() : base() { }

		public TaskSkillCtanFireWavePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
	}

	public class TaskSkillCtanFireWaveExecute : TaskINodeSkillableSkillExecute
	{
		/// <summary>
		/// Counts hits across all four waves so each hit takes its own character layer.
		/// </summary>
		private int indexLayerCharacter = 0;
		/// <summary>
		/// Every destroyable already hit by any wave, checked before each hit.
		/// </summary>
		private HashSet<INodeDestroyable> targets = new HashSet<INodeDestroyable>();
		/// <summary>
		/// Grid node to occupant; when two destroyables share a node, the first one listed keeps
		/// it.
		/// </summary>
		private Dictionary<GridNode, INodeDestroyable> cachePositionTargets = new Dictionary<GridNode, INodeDestroyable>();

		public TaskSkillCtanFireWaveExecute() : base() { }

		public TaskSkillCtanFireWaveExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		public override IEnumerator Execute()
		{
			// Only a NodeNecronCtan carries the wave directions read below; otherwise the task
			// ends with no steps and skips the base execute.
			NodeNecronCtan nodeCtan = item as NodeNecronCtan;

			if (nodeCtan == null)
			{
				yield break;
			}

			foreach (INodeDestroyable target in SearchINodeDestroyableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
			{
				foreach (GridNode node in target.GetGridNodes())
				{
					if (cachePositionTargets.ContainsKey(node))
					{
						continue;
					}

					cachePositionTargets.Add(node, target);
				}
			}

			AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2, null).DisableControlCamera());
			AppendStep(new StepINodeAnimateStateFactory(item.Get(), NodeConfig.TRIGGER.Special_Ability, true));
			AppendStep(new StepWait(2.5f));
			// Blocks until the intro steps finish, so the waves start after the camera move,
			// animation and wait.
			yield return WaitUntilTimelineEmpty.Default;

			yield return FireWave(0, nodeCtan, nodeCtan.fireWaveDirectionZ, GridConfigSquare.top);
			yield return FireWave(1, nodeCtan, nodeCtan.fireWaveDirectionMinusZ, GridConfigSquare.bottom);
			yield return FireWave(2, nodeCtan, nodeCtan.fireWaveDirectionX, GridConfigSquare.right);
			yield return FireWave(3, nodeCtan, nodeCtan.fireWaveDirectionMinusX, GridConfigSquare.left);

			// All waves and hits must finish before trigger events are cleaned on each hit target
			// and on the caster.
			yield return WaitUntilTimelineEmpty.Default;

			foreach (INodeDestroyable target in targets)
			{
				AppendStep(new StepNodeCleanTriggerEvents(target.Get()));
			}
			AppendStep(new StepNodeCleanTriggerEvents(item.Get()));

			// The base execute runs last here, after all waves.
			yield return base.Execute();
			yield return WaitUntilTimelineEmpty.Default;
		}

		private IEnumerator FireWave(int indexLayer, NodeNecronCtan nodeCtan, NodeNecronCtanFireWaveDirection direction, IGridNodeDirection nodeDirection)
		{
			TimelineConfig.LAYER layer = TimelineConfig.GetInteractiveLayer(indexLayer);
			StepVFXPlay<VFXCtanFireWave> stepVfx = new StepVFXPlay<VFXCtanFireWave>(AssetLibrary.Get<VFXLibrary>().ctanFireWave, direction.vfxStart.position, direction.vfxStart.forward);
			// The wave index picks the sound pair: indexes 0 and 1 share one, 2 has its own, and
			// any other index, here 3, uses the third.
			if (indexLayer == 0 || indexLayer == 1)
			{
				stepVfx.GetVfx().SetFmodEvents("event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_CTHAN_grosseBOULE_1", "event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_CTHAN_grosseBOULE_1_Reverb_2D");
			}
			else
			if (indexLayer == 2)
			{
				stepVfx.GetVfx().SetFmodEvents("event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_CTHAN_grosseBOULE_2", "event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_CTHAN_grosseBOULE_2_Reverb_2D");
			}
			else
			{
				stepVfx.GetVfx().SetFmodEvents("event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_CTHAN_grosseBOULE_3", "event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_CTHAN_grosseBOULE_3_Reverb_2D");
			}
			
			AppendStep(stepVfx, layer);
			AppendStep(new StepGameObjectLookAt(stepVfx.GetVfx().gameObject, direction.vfxStart.position + direction.vfxStart.forward), layer);

			GridNode firstNode1 = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(direction.tile1.position);
			GridNode firstNode2 = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(direction.tile2.position);
			// Each pass moves both tracks one node; the loop ends only through the two breaks,
			// which destroy the VFX on this wave's layer.
			while (true)
			{
				GridNode next1 = firstNode1.GetRawNode(nodeDirection);
				GridNode next2 = firstNode2.GetRawNode(nodeDirection);

				if (next1 == null || next2 == null)
				{
					AppendStep(new StepGameObjectDestroy(stepVfx.GetVfx().gameObject), layer);
					break;
				}

				if (next1.Position.z < direction.positionLimit)
				{
					AppendStep(new StepGameObjectDestroy(stepVfx.GetVfx().gameObject), layer);
					break;
				}

				INodeDestroyable target1 = null;
				// Example: a unit covering both next1 and next2 is added through track 1 and then
				// found in targets for track 2, so target2 becomes null and the unit is hit once.
				if (cachePositionTargets.TryGetValue(next1, out target1))
				{
					if (targets.Contains(target1) == false)
					{
						targets.Add(target1);
					}
					else
					{
						target1 = null;
					}
				}

				INodeDestroyable target2 = null;
				if (cachePositionTargets.TryGetValue(next2, out target2))
				{
					if (targets.Contains(target2) == false)
					{
						targets.Add(target2);
					}
					else
					{
						target2 = null;
					}
				}

				firstNode1 = next1;
				firstNode2 = next2;

				// Starts from the VFX transform's position as read while this step is built and
				// replaces only the axis of travel with track 1's node coordinate.
				Vector3 destination = new Vector3(stepVfx.GetVfx().transform.position.x, stepVfx.GetVfx().transform.position.y, stepVfx.GetVfx().transform.position.z);

				if (direction == nodeCtan.fireWaveDirectionMinusZ || direction == nodeCtan.fireWaveDirectionZ)
				{
					destination.z = next1.Position.z;
				}
				else
				{
					destination.x = next1.Position.x;
				}

				Step stepMove = new StepGameObjectTranslate(stepVfx.GetVfx().gameObject, new List<Vector3>() { destination }, 10);
				AppendStep(stepMove, layer);

				// Both hits wait on this move step, so damage lands when the VFX reaches the
				// tiles.
				yield return HitTarget(stepMove, nodeCtan, target1);
				yield return HitTarget(stepMove, nodeCtan, target2);
			}
		}

		private IEnumerator HitTarget(Step stepMove, NodeNecronCtan nodeCtan, INodeDestroyable target)
		{
			if (target == null)
			{
				yield break;
			}

			TimelineConfig.LAYER characterLayer = TimelineConfig.GetCharacterLayer(indexLayerCharacter);
			indexLayerCharacter++;
			// Holds the hit on its character layer until the move step that brings the VFX to the
			// tile has run.
			AppendStep(new StepWaitStep(stepMove), characterLayer);

			TargetDestroyableInfo targetDestroyableInfo = new TargetDestroyableInfo(item, target);
			// Damage is replaced by the fire-wave min to max range from the Ctan data, as physical
			// health damage.
			targetDestroyableInfo.OverrideDamages(new List<IHitInfoDamage>() { new HitInfoDamage(nodeCtan.data.minDamageFireWave, nodeCtan.data.maxDamageFireWave, DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL) });

			IHitInfo hit = new HitInfoFlatDamage(targetDestroyableInfo);

			yield return Execute(new TaskINodeSkillableHitFactory(target, target, hit, skill, NodeConfig.EVENT.None, null, NodeConfig.EVENT.None).SetStepLayer(characterLayer));
		}
	}
}
