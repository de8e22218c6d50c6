/*
 * Accumulates per-player gameplay statistics by subscribing private handlers to static events
 * raised by battle, movement, mission and canticle tasks, most of which filter by the player given
 * to SetPlayer. Update subscribes on its first call, counts mouse clicks and adds frame time while
 * a battle runs. EndListen removes every handler that StartListen added. Containers can be merged
 * with the + operator, which sums counters into a new instance. The listening flag, the player
 * reference and verbose are not serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Entities;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.Missions;

[Serializable]
public class StatsContainer {
	#region DATAS
	// Dungeon exploration
	public int clicks;
	public float battleTime;
	public float steps;
	public int attacks;
	public int damages;
	public int kills;
	public int dodges;
	public int deaths;
	public int pvLost;
	public int playedTurns;
	public int discoveredRooms;

	// Dungeon exploration - Enemies related
	public List<EntityDataBase.TYPE> necronsKilled;
	public int skitariiAttacks;

	// Dungeon exploration - Damages related
	public Dictionary<DamageConstant.DAMAGE_TYPE, int> sufferedDamageType;
	/// <summary>
	/// Number of attacks made by this player's units, keyed by the damage type of the skill used.
	/// </summary>
	public Dictionary<DamageConstant.DAMAGE_TYPE, int> attacksDone;

	// Dungeon exploration - Techpriests
	public int repairedTechpriests;

	// Dungeon exploration - Cognition point
	public int cpCollected;
	/// <summary>
	/// Reflects only the most recent awakening update, not whether the maximum was ever reached.
	/// </summary>
	public bool awakeningReachedMaximum;

	// Story progress
	public int missionDone;
	/// <summary>
	/// Grows on both victories and defeats when zero canticles were used, like missionDone.
	/// </summary>
	public int missionDoneWithoutCanticle;
	public int bossKilled;
	public int necronScanned;
	public bool ctanKilled;
	public int useCanticle;

	// Dungeon exploration - Machine Spirit,
	public int machineSpiritFire;
	#endregion

	/// <summary>
	/// Creates only the collections that are null and keeps existing ones with their contents, so
	/// calling it again changes nothing once all three exist.
	/// </summary>
	public void Initialize() {
		if (sufferedDamageType == null) {
			sufferedDamageType = new Dictionary<DamageConstant.DAMAGE_TYPE, int>();
		}
		if (attacksDone == null) {
			attacksDone = new Dictionary<DamageConstant.DAMAGE_TYPE, int>();
		}
		if (necronsKilled == null) {
			necronsKilled = new List<EntityDataBase.TYPE>();
		}
	}

	#region INTERACTION
	/// <summary>
	/// Not serialized, so a deserialized container has no subscriptions until StartListen or Update
	/// runs.
	/// </summary>
	[NonSerialized]
	bool listening;
	[NonSerialized]
	Player player;

	[NonSerialized]
	bool verbose = true;
	#endregion

	#region CONSTRUCTOR/OPERATOR
	public StatsContainer() {
		Initialize();
	}

	/// <summary>
	/// Player-filtered handlers compare each event's owning player against this reference.
	/// </summary>
	public void SetPlayer(Player player) {
		this.player = player;
	}

	/// <summary>
	/// Builds a new container: counters summed, booleans OR-ed, necronsKilled concatenated; neither
	/// operand is modified, and the result has no player and is not listening. Both operands and
	/// their collections must be non-null.
	/// </summary>
	public static StatsContainer operator +(StatsContainer A, StatsContainer B) {
		StatsContainer result = new StatsContainer();

		// Dungeon exploration
		result.clicks = A.clicks + B.clicks;
		result.battleTime = A.battleTime + B.battleTime;
		result.steps = A.steps + B.steps;
		result.attacks = A.attacks + B.attacks;
		result.damages = A.damages + B.damages;
		result.kills = A.kills + B.kills;
		result.dodges = A.dodges + B.dodges;
		result.deaths = A.deaths + B.deaths;
		result.pvLost = A.pvLost + B.pvLost;
		result.playedTurns = A.playedTurns + B.playedTurns;
		result.discoveredRooms = A.discoveredRooms + B.discoveredRooms;
		result.skitariiAttacks = A.skitariiAttacks + B.skitariiAttacks;

		// Dungeon exploration - Damages related
		result.sufferedDamageType = new Dictionary<DamageConstant.DAMAGE_TYPE, int>();
		// Copy A's counts, then merge B's with shared keys summed, e.g. A {HEALTH_PHYSICAL: 3}
		// plus B {HEALTH_PHYSICAL: 2, HEALTH_ENERGETIC: 1} gives {HEALTH_PHYSICAL: 5,
		// HEALTH_ENERGETIC: 1}.
		foreach (KeyValuePair<DamageConstant.DAMAGE_TYPE, int> keyValuePair in A.sufferedDamageType) {
			result.sufferedDamageType.Add(keyValuePair.Key, keyValuePair.Value);
		}
		foreach (KeyValuePair<DamageConstant.DAMAGE_TYPE, int> keyValuePair in B.sufferedDamageType) {
			if (!result.sufferedDamageType.ContainsKey(keyValuePair.Key)) {
				result.sufferedDamageType.Add(keyValuePair.Key, keyValuePair.Value);
			} else {
				result.sufferedDamageType[keyValuePair.Key] += keyValuePair.Value;
			}
		}

		// Same merge as sufferedDamageType: A copied, B added per key.
		result.attacksDone = new Dictionary<DamageConstant.DAMAGE_TYPE, int>();
		foreach (KeyValuePair<DamageConstant.DAMAGE_TYPE, int> keyValuePair in A.attacksDone) {
			result.attacksDone.Add(keyValuePair.Key, keyValuePair.Value);
		}

		foreach (KeyValuePair<DamageConstant.DAMAGE_TYPE, int> keyValuePair in B.attacksDone) {
			if (!result.attacksDone.ContainsKey(keyValuePair.Key)) {
				result.attacksDone.Add(keyValuePair.Key, keyValuePair.Value);
			} else {
				result.attacksDone[keyValuePair.Key] += keyValuePair.Value;
			}
		}

		// Dungeon exploration
		result.repairedTechpriests = A.repairedTechpriests + B.repairedTechpriests;		

		// Dungeon exploration - Cognition point		
		result.cpCollected = A.cpCollected + B.cpCollected;
		result.awakeningReachedMaximum = A.awakeningReachedMaximum || B.awakeningReachedMaximum;

		// Story progress
		result.necronsKilled.AddRange(A.necronsKilled);
		// B's kills follow A's with duplicates kept, so a type killed once on each side appears
		// twice.
		result.necronsKilled.AddRange(B.necronsKilled);
		result.missionDone = A.missionDone + B.missionDone;
		result.missionDoneWithoutCanticle = A.missionDoneWithoutCanticle + B.missionDoneWithoutCanticle;
		result.bossKilled = A.bossKilled + B.bossKilled;
		result.necronScanned = A.necronScanned + B.necronScanned;
		result.ctanKilled = A.ctanKilled || B.ctanKilled;
		result.useCanticle = A.useCanticle + B.useCanticle;

		// Dungeon exploration - Machine Spirit,
		result.machineSpiritFire = A.machineSpiritFire + B.machineSpiritFire;

		return result;
	}
	#endregion

	#region REFRESHING
	/// <summary>
	/// The guard prevents adding handlers twice; the events are static, so a double subscription
	/// would count each event twice.
	/// </summary>
	public void StartListen() {
		if (listening) {
			return;
		}
		listening = true;

		// - NODE
		TaskBattleInitialize.OnExecute += BattleStart;
		TaskBattleEnd.OnExecute += BattleEnd;
		TaskBattleFullTurnEnd.OnExecute += AddTurnPlayed;

		ActionINodeDestroyableDamage.OnUnitDamaged += OnUnitDamaged;

		TaskINodeSkillableKill.OnExecute += OnKill;

		TaskINodeSkillableMove.OnMove += OnMove;

		TaskINodeSkillableSkillTargetDestroyableExecute.OnAttack += OnAttack;
		TaskINodeSkillableSkillTargetDestroyableExecute.OnMachineSpirit += OnMachineSpirit;

		ActionINodeDestroyableRepairMech.OnRepair += OnHeal;		

		TaskINodeTacticalPointCollect.OnCognitionCollected += AddCognitionCollected;

		// - DUNGEON MASTER
		TaskDungeonAwakeIncrease.OnAwakeIncrease += OnAwakeIncrease;

		// - EXPLO
		TaskExploVictory.OnMissionVictory += OnMissionVictory;
		TaskExploDefeat.OnMissionDefeat += OnMissionDefeat;

		//Revealed
		ActionINodeDestroyableRevealLife.OnScanned += OnScanned;

		//Use canticle
		TaskCanticleActivate.OnExecute += OnExecuteCanticle;

		TaskExploIdle.OnMissionEvacute += OnMissionEvacuate;
	}

	/// <summary>
	/// Mirrors StartListen one for one; a handler added there but not removed here would keep
	/// counting and keep this container referenced by the static event.
	/// </summary>
	public void EndListen() {
		if (!listening) {
			return;
		}
		listening = false;

		// - NODE
		TaskBattleInitialize.OnExecute -= BattleStart;
		TaskBattleEnd.OnExecute -= BattleEnd;
		TaskBattleFullTurnEnd.OnExecute -= AddTurnPlayed;

		ActionINodeDestroyableDamage.OnUnitDamaged -= OnUnitDamaged;
		TaskINodeSkillableKill.OnExecute -= OnKill;
		TaskINodeSkillableMove.OnMove -= OnMove;
		TaskINodeSkillableSkillTargetDestroyableExecute.OnAttack -= OnAttack;
		TaskINodeSkillableSkillTargetDestroyableExecute.OnMachineSpirit -= OnMachineSpirit;
		ActionINodeDestroyableRepairMech.OnRepair -= OnHeal;

		TaskINodeTacticalPointCollect.OnCognitionCollected -= AddCognitionCollected;

		// - DUNGEON MASTER
		TaskDungeonAwakeIncrease.OnAwakeIncrease -= OnAwakeIncrease;

		// - EXPLO
		TaskExploVictory.OnMissionVictory -= OnMissionVictory;
		TaskExploDefeat.OnMissionDefeat -= OnMissionDefeat;

		ActionINodeDestroyableRevealLife.OnScanned -= OnScanned;

		TaskCanticleActivate.OnExecute -= OnExecuteCanticle;

		TaskExploIdle.OnMissionEvacute -= OnMissionEvacuate;
	}

	/// <summary>
	/// Subscribing here makes counting start at the first Update call rather than at construction.
	/// </summary>
	public void Update() {
		if (!listening) {
			StartListen();
		}

		// A frame where both buttons go down counts as one click.
		if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) {
			clicks++;
		}

		// Only grows while inBattle, which BattleStart and BattleEnd toggle.
		if (inBattle) {
			battleTime += Time.deltaTime;
		}
	}

	/// <summary>
	/// Only canticles present in DungeonManager.canticles are counted; null is ignored.
	/// </summary>
	void OnExecuteCanticle(Canticle canticle) {
		if (canticle == null) return;

		if (DungeonManager.canticles.Contains(canticle)) {
			useCanticle++;
		}
	}

	/// <summary>
	/// Counts scans of necron targets, whichever player scanned them.
	/// </summary>
	private void OnScanned(INodeDestroyable nodeDestroyable) {
		if (nodeDestroyable.IsNecron()) {
			necronScanned++;
		}
	}

	/// <summary>
	/// Classified by the current dungeon mission's primary objective, not the mission argument:
	/// SUCCESS counts as a victory, boss checks included, anything else as a defeat.
	/// </summary>
	private void OnMissionEvacuate(Mission mission, int nbCanticleUsed) {
		if (DungeonManager.mission.primaryObjective.GetObjective().GetState() == Objective.STATE.SUCCESS) {
			OnMissionVictory(mission, nbCanticleUsed);
		} else {
			OnMissionDefeat(mission, nbCanticleUsed);
		}
	}

	/// <summary>
	/// missionDone and missionDoneWithoutCanticle grow the same way on defeat; only a victory can
	/// add to bossKilled.
	/// </summary>
	private void OnMissionVictory(Mission mission, int nbCanticleUsed) {
		missionDone++;
		if (nbCanticleUsed == 0) {
			missionDoneWithoutCanticle++;
		}
		// Each boss mission asset from the story library is compared against the mission; a match
		// adds one to bossKilled.
		if (mission == AssetLibrary.Get<StoryLibrary>().lordAgrolekhMission) bossKilled++;
		if (mission == AssetLibrary.Get<StoryLibrary>().lordEkropisMission) bossKilled++;
		if (mission == AssetLibrary.Get<StoryLibrary>().lordMhelobMission) bossKilled++;
		if (mission == AssetLibrary.Get<StoryLibrary>().lordNeftuskMission) bossKilled++;
		if (mission == AssetLibrary.Get<StoryLibrary>().lordUbjaoMission) bossKilled++;
		if (mission == AssetLibrary.Get<StoryLibrary>().lordSzaregonMission) bossKilled++;
		// The ctan mission also counts as a boss and sets ctanKilled, which nothing here resets.
		if (mission == AssetLibrary.Get<StoryLibrary>().ctanMission) { bossKilled++; ctanKilled = true; }
	}


	private void OnMissionDefeat(Mission mission, int nbCanticleUsed) {
		missionDone++;
		if (nbCanticleUsed == 0) {
			missionDoneWithoutCanticle++;
		}
	}

	#endregion

	#region BATTLE
	/// <summary>
	/// Serialized, unlike the subscription state, so a saved container keeps whether a battle was
	/// running.
	/// </summary>
	[SerializeField]
	bool inBattle;

	void BattleStart() {
		inBattle = true;
	}

	/// <summary>
	/// Ending a battle also counts a played turn, on top of those counted by full-turn events.
	/// </summary>
	void BattleEnd() {
		inBattle = false;
		AddTurnPlayed();
	}

	void AddTurnPlayed() {
		playedTurns++;
	}

	/// <summary>
	/// Received and dealt damage are checked independently, so one event can count in both when a
	/// player's unit damages a unit of the same player.
	/// </summary>
	void OnUnitDamaged(int totalDamage, INodeDestroyable target, IHitInfo hitInfo) {
		if (target.GetPlayer() == player) {
			// A dodge only increments dodges; otherwise totalDamage goes to pvLost and the hit
			// counts once per type, e.g. two HEALTH_PHYSICAL hits of 5 and 3 add 8 to pvLost and 2
			// to that entry.
			if (hitInfo.GetHitType() == DamageConstant.HIT_TYPE.DODGE) {
				dodges++;
			} else
			  {
				pvLost += totalDamage;
				if (!sufferedDamageType.ContainsKey(
						hitInfo.GetDamageType())) {
				  sufferedDamageType[hitInfo.GetDamageType()] = 0;
				}
				sufferedDamageType[hitInfo.GetDamageType()]++;
			}
		}


		// Hits without info or without a source are not counted as dealt damage.
		if (hitInfo.GetInfo() != null && hitInfo.GetInfo().Source != null && hitInfo.GetInfo().Source.GetPlayer() == player) {
			damages += totalDamage;
		}
	}

	/// <summary>
	/// Kills and deaths are checked separately, so killing one of the player's own units adds to
	/// both; CheckKill drops targets that do not count.
	/// </summary>
	void OnKill(IHitInfo hitInfo) {
		if (hitInfo.GetInfo().Source != null && hitInfo.GetInfo().Source.GetPlayer() == player) {
			INodeDestroyable target = hitInfo.GetInfo().GetTarget();

			if (CheckKill(target)) {
				// Any controllable target's entity type is recorded, whatever its faction.
				if (target is INodeControllable) {
					necronsKilled.Add((target as INodeControllable).GetEntity().GetEntityType());
				}
				kills++;
			}
		}

		if (hitInfo.GetInfo().GetTarget().GetPlayer() == player) {
			INodeDestroyable target = hitInfo.GetInfo().GetTarget();

			if (CheckKill(target)) {
				deaths++;
			}
		}
	}

	/// <summary>
	/// Necron-faction targets count only while GetRevivedTimes() is 0, e.g. a unit revived once
	/// returns 1 and is skipped; every other faction always counts.
	/// </summary>
	bool CheckKill(INodeDestroyable target) {
		if (target.GetPlayer().Faction.type == Faction.TYPE.NECRON) {
			if (target.GetRevivedTimes() == 0) //Sentry ressuciter to re-exist agaain and doesn't count
                {
				return true;
			}
			return false;
		}
		return true;
	}

    void OnMove(INodeSkillable node, float distance) {
        if (node.GetPlayer() == player) {
            steps += distance;
        }
    }

    /// <summary>
    /// One attack per event, also counted under the skill's damage type; skitariiAttacks is a
    /// subset of attacks.
    /// </summary>
    void OnAttack(INodeSkillable node, ISkill skill, TargetDestroyableInfo info, BuffMachineSpirit.TYPE machineSpiritState) {
        if (node.GetPlayer() != player) return;

        attacks++;

        var skillDamageType = skill.GetDamageType();
        if (!attacksDone.ContainsKey(skillDamageType)) {
            attacksDone[skillDamageType] = 0;
        }

        attacksDone[skillDamageType]++;

        if (node.IsSkitarii()) {
            skitariiAttacks++;
        }
    }

	/// <summary>
	/// Counts this player's attacks made in any machine spirit state other than NONE.
	/// </summary>
	void OnMachineSpirit(INodeSkillable node, ISkill skill, TargetDestroyableInfo info, BuffMachineSpirit.TYPE machineSpiritState) {
		if(node.GetPlayer() != player) return;

		if (machineSpiritState != BuffMachineSpirit.TYPE.NONE) {
			machineSpiritFire++;
		}
	}

    /// <summary>
    /// Counts every repair whose target is a NodeTechpriest, with no player check.
    /// </summary>
    void OnHeal(INodeDestroyable item, IHitInfo info) {
        if (item is NodeTechpriest) {
            repairedTechpriests++;
        }
    }

    #endregion

    #region LOOT

    /// <summary>
    /// Adds the collected amount for any hacker, with no player check.
    /// </summary>
    public void AddCognitionCollected(INodeHacker hacker, INodeTacticalPointCollectable target, int value) {
        cpCollected += value;
    }
	#endregion

	#region DUNGEON
	/// <summary>
	/// Overwritten on every update, so it returns to false if a later update reports current below
	/// max, e.g. 10/10 sets true, then 9/10 clears it.
	/// </summary>
	private void OnAwakeIncrease(int current, int max) {
		awakeningReachedMaximum = current >= max;
	}

	#endregion

	#region JUNKERIES
	/// <summary>
	/// Integer Random.Range excludes its upper bound and float Random.Range includes it;
	/// necronsKilled and story counters keep their defaults.
	/// </summary>
	private void SetRandom() {
		clicks = UnityEngine.Random.Range(10000, 30000);
		battleTime = UnityEngine.Random.Range(1000f, 100000f);
		steps = UnityEngine.Random.Range(1000f, 100000f);
		attacks = UnityEngine.Random.Range(10, 200);
		damages = UnityEngine.Random.Range(1, 150);
		kills = UnityEngine.Random.Range(10, 1000);
		dodges = UnityEngine.Random.Range(10, 1000);
		deaths = UnityEngine.Random.Range(0, 20);
		pvLost = UnityEngine.Random.Range(0, 200);
		playedTurns = UnityEngine.Random.Range(1, 30);
		discoveredRooms = UnityEngine.Random.Range(5, 25);
		sufferedDamageType[DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC] = UnityEngine.Random.Range(0, 50);
		sufferedDamageType[DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL] = UnityEngine.Random.Range(0, 50);
		attacksDone[DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC] = UnityEngine.Random.Range(0, 50);
		attacksDone[DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL] = UnityEngine.Random.Range(0, 50);

		// Overwrites the two entries set above and gives every DAMAGE_TYPE value a random entry in
		// both dictionaries.
		foreach (var item in Enum.GetValues(typeof(DamageConstant.DAMAGE_TYPE))) {
			sufferedDamageType[(DamageConstant.DAMAGE_TYPE)item] = UnityEngine.Random.Range(0, 50);
			attacksDone[(DamageConstant.DAMAGE_TYPE)item] = UnityEngine.Random.Range(0, 50);
		}

		repairedTechpriests = UnityEngine.Random.Range(0, 12);        
		cpCollected = UnityEngine.Random.Range(0, 30);
		skitariiAttacks = UnityEngine.Random.Range(0, 30);
	}

	/// <summary>
	/// The returned container has random counters, no player and no subscriptions.
	/// </summary>
	public static StatsContainer GetRandom() {
		StatsContainer result = new StatsContainer();
		result.SetRandom();
		return result;
	}

	/// <summary>
	/// Calls to Log are compiled only when DEBUG_BUILD is defined; messages get the player's
	/// faction display name as a prefix when one is available.
	/// </summary>
	[System.Diagnostics.Conditional("DEBUG_BUILD")]
	private void Log(string log) {
		if (!verbose) { return; }
		if (player != null && player.Faction != null)
			Debug.Log("[" + player.Faction.displayName + "] " + log);
		else
			Debug.Log(log);
	}
	#endregion

	public void LogStats() {
		foreach (KeyValuePair<DamageConstant.DAMAGE_TYPE, int> keyValuePair in sufferedDamageType) {
		}
	}
}
