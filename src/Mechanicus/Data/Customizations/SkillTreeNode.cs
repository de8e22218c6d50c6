using System;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Customizations
{
	public abstract class SkillTreeNode
	{
		private SkillTree skillTree;
		private SkillTreeBranch skillTreeBranch;
		private SkillTreeNodeData data;
		/// <summary>
		/// NonSerialized because the branch's Refresh recomputes it from the previous node's
		/// points.
		/// </summary>
		[NonSerialized, ShowInInspector, ReadOnly]
		public bool unlocked = false;
		private event Action OnValueChanged;
		private event Action OnChanged;

		public SkillTreeNodeData GetData()
		{
			return data;
		}

		public void SetOnValueChanged(Action action)
		{
			// Replaces any earlier handler, so a node reports point changes to a single handler.
			OnValueChanged = action;
		}
		
		public void Listen(Action action)
		{
			OnChanged += action;
		}
		
		public virtual void Initialize(SkillTree skillTree, SkillTreeBranch skillTreeBranch, SkillTreeNodeData data)
		{
			this.skillTree = skillTree;
			this.skillTreeBranch = skillTreeBranch;
			this.data = data;

			// Listeners registered before Initialize are dropped.
			OnChanged = null;
		}

		protected void AddPointSpent()
		{
			// No cap is applied here. Data is null until Initialize, so this needs Initialize
			// first.
			GetData().pointSpent++;

			OnValueChanged?.Invoke();
		}

		public int GetSpentPoint()
		{
			return GetData().pointSpent;
		}

		public void UpdateState()
		{
			OnChanged?.Invoke();
		}
	}
	
	public class SkillTreeNodeData
	{
		public int pointSpent = 0;
		public SLOT chosenSlot;
	}
}
