/*
 * Save data for skill trees. SkillTreeData holds one entry per branch plus the slot points, and
 * each SkillTreeBranchData holds one entry per node. The getters are called by the tree and branch
 * Initialize loops with indices counting up from 0. A missing entry at the next index is appended
 * and returned, so saved data grows with the tree.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.Data.Customizations
{
	public class SkillTreeBranchData
	{
		[SerializeField]
		private List<SkillTreeNodeData> data;

		public SkillTreeNodeData GetNodeData(int index)
		{
			if (data == null)
				data = new List<SkillTreeNodeData>();
			
			if (index >= 0 && data.Count <= index)
			{
				// The loop re-reads Count on each pass. With 2 stored entries and index 2, it
				// appends one entry, which is then returned.
				for (int i = 0; i <= index - data.Count; i++)
				{
					data.Add(new SkillTreeNodeData());
				}
			}

			if (index < 0)
				return new SkillTreeNodeData();
			
			// If the list is still shorter than index + 1, a new object is returned without being
			// added to the list.
			if (data == null || data.Count <= index || index < 0)
			{
				return new SkillTreeNodeData();
			}

			return data[index];
		}

		public bool IsFullUnlocked()
		{
			if (data == null)
				return false;

			foreach (var d in data)
			{
				// Null data counts as not fully unlocked. An empty list counts as fully unlocked.
				if (d.pointSpent == 0)
					return false;
			}

			return true;
		}
	}
	
	public class SkillTreeData
	{
		[SerializeField]
		private List<SkillTreeBranchData> data;
		[SerializeField]
		public int slotPoints = 0;

		public SkillTreeBranchData GetBranchData(int index)
		{
			if (data == null)
				data = new List<SkillTreeBranchData>();
			
			if (index >= 0 && data.Count <= index)
			{
				for (int i = 0; i <= index - data.Count; i++)
				{
					data.Add(new SkillTreeBranchData());
				}
			}

			if (index < 0)
				return new SkillTreeBranchData();

			return data[index];
		}

		public int GetNbFullUnlockedBranches()
		{
			if (data == null)
				return 0;

			var nbBranches = 0;
			foreach (var b in data)
			{
				if (b.IsFullUnlocked())
					nbBranches++;
			}

			return nbBranches;
		}
	}
}
