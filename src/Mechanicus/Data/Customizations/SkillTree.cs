/*
 * A ScriptableObject that holds the branches of one skill tree and binds branch i to entry i of a
 * SkillTreeData save object. Initialize clears outside listeners and points each branch's
 * OnUpdated at StateUpdated, which forwards to actions registered through Listen. Close detaches
 * the branches. Queries gather unlocked skills and blueprints across all branches. TotalPointSpent
 * adds the branch points to the slot points kept in the data.
 */
using System;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Customizations
{
	[CreateAssetMenu]
	public class SkillTree : SerializedScriptableObject
	{
		private SkillTreeData data;
		public List<SkillTreeBranch> branches = new List<SkillTreeBranch>();

		private event Action OnUpdated;
		public enum TYPE
		{
			EXPLORATOR,
			SECUTOR,
			RUNEPRIEST,
			LEXMECHANIC,
			ENGINSEER,
			DOMINUS
		}

		public SkillTreeData GetData()
		{
			// Lazily creates empty data, so queries work before Initialize. This object is
			// replaced by whatever Initialize passes.
			if (data == null)
				data = new SkillTreeData();

			return data;
		}

		public void Initialize(SkillTreeData data)
		{
			this.data = data;
			// Drops listeners added earlier, so Listen must be called after Initialize.
			OnUpdated = null;

			for (int index = 0; index < branches.Count; index++)
			{
				SkillTreeBranch branch = branches[index];
				// GetBranchData(index) appends the entry when it is missing, so the saved data
				// order follows the branch list order.
				branch.Initialize(this, GetData().GetBranchData(index));
				// Assignment replaces any handler set by the branch's own Initialize.
				branch.OnUpdated = StateUpdated;
			}
		}

		public void Close()
		{
			foreach (var branch in branches)
			{
				branch.OnUpdated = null;
			}
		}
		
		private void StateUpdated()
		{
			OnUpdated?.Invoke();
		}
		
		public void Listen(Action action)
		{
			OnUpdated += action;
		}

		public void UnListen(Action action)
		{
			OnUpdated -= action;
		}

		/// <summary>
		/// Capped by maxAugmentCapacity from the gameplay config. At the cap it returns false and
		/// changes nothing.
		/// </summary>
		public bool AddSlotPoint()
		{
			// Slot points are kept in SkillTreeData, so they are saved with the tree's progress.
			if (GetData().slotPoints >= AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.maxAugmentCapacity)
				return false;

			GetData().slotPoints++;
			return true;
		}

		public List<Skill> GetUnlockedSkills()
		{
			List<Skill> result = new List<Skill>();

			foreach (var branch in branches)
			{
				result.AddRange(branch.GetUnlockedSkills());
			}

			return result;
		}
		
		public List<Blueprint> GetUnlockedEquipments()
		{
			List<Blueprint> result = new List<Blueprint>();

			foreach (var branch in branches)
			{
				result.AddRange(branch.GetUnlockedEquipments());
			}

			return result;
		}

		public int TotalPointSpent
		{
			get
			{
				var i = 0;
				foreach (var branch in branches)
				{
					i += branch.TotalPointSpent;
				}
				// Slot points count as spent, e.g. branches with 3 and 2 points plus 1 slot point
				// give 6.
				i += GetData().slotPoints;
				return i;
			}
		}

		public SkillTreeBranch this[int index] => branches[index];
	}
}
