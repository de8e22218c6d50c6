/*
 * Runs the follow-up reactions the battle needs after a hit, kill, repair, spawn, revive or the
 * end of an action. A caller picks the case with one of the Set methods, which store the state on
 * the instance and the payload in static structs. Execute then switches on that state and runs the
 * matching sub-coroutines in a fixed order. Those steps fire trigger buffs, refresh flayed-one
 * bleeding targets, react to specific Necron lords and the lychguard shield, and finish most cases
 * by refreshing the battle objectives. Each sub-step runs other tasks through Execute and yields
 * on them, so one finishes before the next starts.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskBattleGlobalRefresh : Task
	{
		#region ENUMS

		public enum STATE
		{
			HIT,
			TURN_BEGIN,
			KILL,
			REPAIR,
			SPAWN,
			REVIVE,
			AFTER_ACTION,
		}
		
		#endregion
		
		#region PUBLIC_VARIABLES
		#endregion
		
		#region PRIVATE_VARIABLES
		
		/// <summary>
		/// Set by the constructor or a Set method; the parameterless constructor leaves it at the
		/// enum default, HIT, whose payload then has to come from SetHit.
		/// </summary>
		private STATE state;
		/// <summary>
		/// The payload structs are static, so all instances share them: Execute reads whatever the
		/// most recent Set call on any instance stored. SetAfterAction and the STATE constructor
		/// store no payload.
		/// </summary>
		private static HitData hitData         = new HitData();
		private static KillData killData        = new KillData();
		private static RepairData repairData      = new RepairData();
		private static ReviveData reviveData      = new ReviveData();
		private static SpawnData spawnData       = new SpawnData();
		
		private struct HitData
		{
			public INodePlayer source;
			public INodeDestroyable target;
			public IHitInfo hitInfo;
		}
		
		private struct KillData
		{
			public INodeSkillable source;
			public INodeDestroyable target;
		}
		
		private struct RepairData
		{
			public INodeDestroyable target;
		}
		
		private struct ReviveData
		{
			public INodeDestroyable target;
		}
		
		private struct SpawnData
		{
			public List<INode> spawned;
		}
		
		#endregion
		
		#region INITIALIZATION
		
		/// <summary>
		/// Sets only the state; for the cases that read a payload, the matching Set method is what
		/// fills it.
		/// </summary>
		public TaskBattleGlobalRefresh(STATE state)
		{
			this.state = state;
		}

		public TaskBattleGlobalRefresh()
		{
		}

		#endregion
		
		#region BACKGROUND_FUNCTIONS
		#endregion

		#region PUBLIC_FUNCTIONS

		/// <summary>
		/// Each Set method overwrites the state and its payload fields and returns this, so it can
		/// be chained straight into an Execute call.
		/// </summary>
		public TaskBattleGlobalRefresh SetHit(INodePlayer source, INodeDestroyable target, IHitInfo hitInfo)
		{
			state = STATE.HIT;
			hitData.source = source;
			hitData.target = target;
			hitData.hitInfo = hitInfo;
			return this;
		}
		
		public TaskBattleGlobalRefresh SetRepair(INodeDestroyable target)
		{
			state = STATE.REPAIR;
			repairData.target = target;
			return this;
		}
		
		public TaskBattleGlobalRefresh SetKill(INodeSkillable source, INodeDestroyable target)
		{
			state = STATE.KILL;
			killData.source = source;
			killData.target = target;
			return this;
		}
		
		public TaskBattleGlobalRefresh SetSpawn(List<INode> spawned)
		{
			state = STATE.SPAWN;
			spawnData.spawned = spawned;
			return this;
		}

		public TaskBattleGlobalRefresh SetRevive(INodeDestroyable target)
		{
			state = STATE.REVIVE;
			reviveData.target = target;
			return this;
		}

		public TaskBattleGlobalRefresh SetAfterAction()
		{
			state = STATE.AFTER_ACTION;
			return this;
		}
		
		public override IEnumerator Execute()
		{
			switch (state)
			{
				case STATE.HIT:
					// Hit-trigger buffs on the target run first (skipped when the target is not
					// buffable), then the bleeding and lord reactions, then the lychguard and
					// objective refresh.
					yield return HitNodeBuffable(hitData.source, hitData.target as INodeBuffable);
					yield return HitNodeDestroyable(hitData.source, hitData.target);
					yield return RefreshLifeDependentInfos(hitData.target);
					break;

				// TURN_BEGIN runs nothing.
				case STATE.TURN_BEGIN:
					break;

				case STATE.KILL:
					// The dying node's own die-trigger buffs run before the killer's kill-trigger
					// buffs.
					yield return NodeDie(killData.target);
					yield return KillNodeDestroyable(killData.source, killData.target);
					yield return RefreshLifeDependentInfos(killData.target);
					break;

				case STATE.REPAIR:
					yield return RefreshLifeDependentInfos(repairData.target);
					break;

				case STATE.SPAWN:
					// Spawned nodes are set up in list order. The final refresh gets no node, so
					// it skips the lychguard shield check and only refreshes objectives.
					foreach (var spawned in spawnData.spawned)
					{
						yield return SpawnNode(spawned);
					}
					yield return RefreshLifeDependentInfos();
					break;

				case STATE.REVIVE:
					yield return RefreshLifeDependentInfos(reviveData.target);
					yield return Revive(reviveData.target);
					break;

				case STATE.AFTER_ACTION:
					yield return AfterAction();
					break;
			}
		}

		/// <summary>
		/// When given a node, it first checks whether that node is a lychguard shield; objectives
		/// are refreshed in every case.
		/// </summary>
		private IEnumerator RefreshLifeDependentInfos(INode nodeUpdated = null)
		{
			if (nodeUpdated != null)
				yield return RefreshLychguardShield(nodeUpdated);
			
			yield return Execute(new TaskBattleObjectivesRefresh());
		}

		/// <summary>
		/// Acts only when the Mechanicus data holds a flayed-ones target that is destroyable. It
		/// then runs the same bleeding-target refresh, against the revived node, that SpawnNode
		/// runs for a spawned node.
		/// </summary>
		private IEnumerator Revive(INodeDestroyable nodeRevived)
		{
			var flayedOneTarget = DungeonManager.GetMechanicus().data.flayedOnesTarget as INodeDestroyable;
			
			// Init bleeding target from flayed ones
			if (flayedOneTarget != null)
			{
				yield return Execute(new TaskFlayedOneBleedingTargetRefresh(flayedOneTarget, nodeRevived, true));
			}
		}

		private IEnumerator RefreshLychguardShield(INode node)
		{
			var lychguardShield = node as NodeNecronLychguardShield;
			
			// Refresh lychguard shield blessed
			if (lychguardShield != null)
			{
				yield return Execute(new TaskLychguardShieldBerserk(lychguardShield));
			}
		}

		/// <summary>
		/// For each hit-trigger buff on the target, takes the buff's task, binds the target, the
		/// buff and the attacker to it, and runs it to completion before the next one.
		/// </summary>
		private IEnumerator HitNodeBuffable(INode source, INodeBuffable nodeBuffable)
		{
			if (nodeBuffable == null)
				yield break;
			
			foreach (var buff in nodeBuffable.GetBuffs().Gets<IBuffTriggerHit>())
			{
				var task = buff.GetTask();
				task.SetNodeBuffable(nodeBuffable);
				task.SetBuff(buff.GetBuff());
				task.SetSource(source);
						
				yield return Execute(task);
			}
		}

		/// <summary>
		/// Reads the attack type from the static hitData rather than from a parameter, so SetHit
		/// must have stored a hitInfo; only NORMAL attacks refresh the bleeding target. Lord
		/// Ekropis gets its been-hit effect applied directly, with no yield.
		/// </summary>
		private IEnumerator HitNodeDestroyable(INodePlayer source, INodeDestroyable target)
		{
			if (hitData.hitInfo.GetAttackType() == TaskConfig.TASK_ATTACK_TYPE.NORMAL)
			{
				yield return Execute(new TaskFlayedOneBleedingTargetRefresh(source, target));
			}
			
			var lordEkropis = target as NodeNecronLordEkropis;
			
			if (lordEkropis != null)
			{
				Apply(new GameEffectNodeNecronLordEkropisHasBeenHit(lordEkropis));
			}
		}

		/// <summary>
		/// When a flayed one dies and Lord Ubjao is found, Ubjao is given the dead flayed one. The
		/// bleeding-target refresh then runs for every killed target with a null source. Last, the
		/// killer's kill-trigger buffs run, but only if the killer is buffable.
		/// </summary>
		private IEnumerator KillNodeDestroyable(INodeSkillable source, INodeDestroyable target)
		{
			var flayedOne = target as NodeNecronFlayedOne;

			if (flayedOne != null)
			{
				var lordUbjao = SearchINodeDestroyableFactory.GetNodeLordUbjao();
				
				if (lordUbjao != null)
				{
					Apply(new GameEffectNodeNecronLordUbjaoSetDeadFlayedOne(lordUbjao, flayedOne));
				}
			}
			
			yield return Execute(new TaskFlayedOneBleedingTargetRefresh(null, target));
			
			var nodeBuffable = source as INodeBuffable;
			
			if (nodeBuffable == null)
				yield break;

			foreach (var buff in nodeBuffable.GetBuffs().Gets<IBuffTriggerKill>())
			{
				var task = buff.GetTask();
				task.SetNodeBuffable(nodeBuffable);
				task.SetBuff(buff.GetBuff());
				task.SetTarget(target);
						
				yield return Execute(task);
			}
		}

		/// <summary>
		/// Sets up the bleeding target the same way Revive does, then runs the node's spawn-trigger
		/// buffs. A node that is neither destroyable nor buffable does nothing.
		/// </summary>
		private IEnumerator SpawnNode(INode spawned)
		{
			var nodeDestroyable        = spawned as INodeDestroyable;
			var flayedOneTarget   = DungeonManager.GetMechanicus().data.flayedOnesTarget as INodeDestroyable;
			
			// Init bleeding target from flayed ones
			if (flayedOneTarget != null && nodeDestroyable != null)
			{
				yield return Execute(new TaskFlayedOneBleedingTargetRefresh(flayedOneTarget, nodeDestroyable, true));
			}

			var nodeBuffable = spawned as INodeBuffable;

			if (nodeBuffable == null)
				yield break;

			foreach (var buff in nodeBuffable.GetBuffs().Gets<IBuffTriggerSpawn>())
			{
				var task = buff.GetTask();
				task.SetNodeBuffable(nodeBuffable);
				task.SetBuff(buff.GetBuff());
						
				yield return Execute(task);
			}
		}

		/// <summary>
		/// Runs the die-trigger buffs of the dying node itself; a node that is not buffable is
		/// skipped.
		/// </summary>
		private IEnumerator NodeDie(INodeDestroyable diedNode)
		{
			var nodeBuffable = diedNode as INodeBuffable;

			if (nodeBuffable == null)
				yield break;

			foreach (var buff in nodeBuffable.GetBuffs().Gets<IBuffTriggerDie>())
			{
				var task = buff.GetTask();
				task.SetNodeBuffable(nodeBuffable);
				task.SetBuff(buff.GetBuff());

				yield return Execute(task);
			}
		}
		
		/// <summary>
		/// Disintegrates each destroyed Necron prop with the Mechanicus as source, then applies the
		/// effect that clears the destroyed-props record.
		/// </summary>
		private IEnumerator AfterAction()
		{
			// Despawn nodes after action 
			// Don't put to states that can loop
			foreach (var destroyedNecronProp in BattleManager.GetDestroyedNecronProps())
			{
				ITaskINodeDestroyable task = new TaskNodeNecronPropsDisintegrate(destroyedNecronProp);
				
				task.SetSource(DungeonManager.GetMechanicus());
						
				yield return Execute(task);
			}
					
			Apply(new GameEffectBattleDestroyedNecronPropsClear());
			
			// Check revive
			var buffRez = DungeonManager.GetNecron().data.buffs.Get<BuffPlayerNecronReviveAccelerated>();
			
			// Instant revive happens only when the Necron player has the accelerated-revive buff
			// of type INSTANT. It then walks the active enemies of the Mechanicus player, skipping
			// any that cannot be revived or are not dead. For each one left it centres the camera,
			// shows the reanimation text and revives the node, and for scanned nodes it also shows
			// health briefly.
			if (buffRez != null && buffRez.type == BuffPlayerNecronReviveAccelerated.TYPE.INSTANT)
			{
				foreach (var nodeDestroyable in SearchINodeDestroyableFactory.GetAllEnemyActive(DungeonManager.GetMechanicus().GetPlayer()))
				{
					// Check can revive
					if (!nodeDestroyable.IsReviveable())
						continue;
						
					if (SearchAllConstraints.NotDead(nodeDestroyable))
						continue;
				
					// Camera
					AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeDestroyable.GetCenterPosition(), 2f).SetWaitTime(.8f));

					// Revive rez
					var color = Color.white;
						
					AppendStep(new StepHUDINodeTextInfoShow(nodeDestroyable, 3f).SetLine1(I2.Loc.ScriptLocalization.HUD.ReanimationProtocol, color));
						
					yield return Execute(new TaskINodeDestroyableRevive(nodeDestroyable));

					if (nodeDestroyable.IsScanned())
					{
						AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable, -1));
						AppendStep(new StepWait(2));
						AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
					}
				}
					
				// Waits for all queued camera and HUD steps to play out before the lord and CTan
				// updates start.
				yield return WaitUntilTimelineEmpty.Default;
			}

			// Lord Ubjao heal after action
			var ubjao = SearchINodeDestroyableFactory.GetNodeLordUbjao();
			
			// The Ubjao heal, Neftusk pillar effect and CTan battlefield update each run only when
			// that node is found, and always in this order.
			if (ubjao != null)
			{
				yield return Execute(new TaskSkillLordUbjaoHeal(ubjao));
			}
			
			// Lord Neftusk Effect Landmines
			var neftusk = SearchINodeDestroyableFactory.GetNodeLordNeftusk();
			
			if (neftusk != null)
			{
				yield return Execute(new TaskSkillLordNeftuskPillarEffect(neftusk));
			}
			
			// CTan supports that are dead are updated
			var nodeCtan = SearchINodeDestroyableFactory.GetNodeCtan();

			if (nodeCtan != null)
			{
				yield return Execute(new TaskCtanUpdateBattlefield(false));
			}
		}
		#endregion
		
		#region PRIVATE_FUNCTIONS
		#endregion
    }
}
