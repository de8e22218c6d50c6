/*
 * Holds the ordered nodes of one branch and derives each node's unlocked flag from the node before
 * it. Initialize gives node i the saved data at index i and shares branchEquipments with equipment
 * nodes. It also sets every node's value-changed callback to Refresh. So each spent point
 * recomputes unlock states and the used-slot list, updates every node, and then raises OnUpdated.
 */
using System;
using System.Collections.Generic;
using InspectorAttributes;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Skills;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Customizations
{
	[HideReferenceObjectPicker]
	public class SkillTreeBranch
	{
		private SkillTree skillTree;
		[NodeStyleGroup(3, "Description", NODE_STYLE.Normal)]
		public SkillTree.TYPE skillType;
		[NodeStyleGroup(3, "Description", NODE_STYLE.Normal)]
		public Sprite branchImage;
		[NodeStyleGroup("Description", NODE_STYLE.Normal)]
		public Sprite branchCategoryImage;
		[NodeStyleGroup("Description", NODE_STYLE.Normal)]
		public Sprite branchCategoryBackground;
		[NodeStyleGroup("Description", NODE_STYLE.Normal)]
		public Dictionary<SLOT, List<Blueprint>> branchEquipments = new Dictionary<SLOT, List<Blueprint>>();
		private SkillTreeBranchData data;

		[NonSerialized]
		public Action OnUpdated;
		
		public List<SkillTreeNode> nodes = new List<SkillTreeNode>();
		
		[HideInInspector]
		public string branchName = "A";
		[HideInInspector]
		public string branchDescription = "A";

		private SkillTreeBranchData GetData()
		{
			return data;
		}

		public int TotalPointSpent
		{
			get
			{
				var i = 0;
				foreach (var node in nodes)
				{
					i += node.GetSpentPoint();
				}
				return i;
			}
		}

		public void Initialize([NotNull] SkillTree skillTree, [NotNull] SkillTreeBranchData data)
		{
			this.skillTree = skillTree;
			this.data = data;

			if (nodes == null) return;
			for (int index = 0; index < nodes.Count; index++)
			{
				nodes[index].Initialize(skillTree, this, GetData().GetNodeData(index));
				if (nodes[index] is SkillTreeNodeEquipment)
				{
					var node = nodes[index] as SkillTreeNodeEquipment;
					// Assigns the same dictionary instance to each equipment node.
					node.equipments = branchEquipments;
				}
				nodes[index].SetOnValueChanged(Refresh);
			}
			// Cleared before the first Refresh so it raises no outside event; SkillTree sets its
			// handler afterwards.
			OnUpdated = null;
			Refresh();
		}

		public void Refresh()
		{
			if (nodes == null) return;
			var usedSlots = GetUsedSlots();
			
			for (var i = 0; i < nodes.Count; i++)
			{
				// Node 0 is always unlocked, and node i unlocks once node i-1 has a point. E.g.
				// points [1,0,0] unlock nodes 0 and 1 only.
				if (i < 1 || nodes[i - 1].GetSpentPoint() > 0)
				{
					nodes[i].unlocked = true;
				}
				else
				{
					nodes[i].unlocked = false;
				}
				
				// Every equipment node receives the same list, rebuilt on each refresh. It
				// includes a node's own chosen slot.
				if (nodes[i] is SkillTreeNodeEquipment)
				{
					((SkillTreeNodeEquipment)nodes[i]).SetUsedSlots(usedSlots);
				}

				// Fires the node's listeners only after its unlocked flag and used slots are
				// current.
				nodes[i].UpdateState();
			}
			
			OnUpdated?.Invoke();
		}

		private List<SLOT> GetUsedSlots()
		{
			List<SLOT> result = new List<SLOT>();

			foreach(var node in nodes)
			{
				if (node is SkillTreeNodeEquipment)
				{
					SkillTreeNodeEquipment n = node as SkillTreeNodeEquipment;
					// A slot counts as chosen once the node has a point, since SelectSlot stores
					// the slot and adds the first point together.
					if (n.IsSlotChosen())
						result.Add(n.GetChosenSlot());
				}
			}

			return result;
		}

		public List<Skill> GetUnlockedSkills()
		{
			List<Skill> skills = new List<Skill>();
			foreach (var node in nodes)
			{
				// Only skill nodes with a point count. The Skill asset reference is returned, not
				// the node's runtime instance.
				if (node is SkillTreeNodeSkill && node.GetSpentPoint() > 0)
				{
					skills.Add((node as SkillTreeNodeSkill).GetSkillRef());
				}
			}

			return skills;
		}
		
		public List<Blueprint> GetUnlockedEquipments()
		{
			List<Blueprint> result = new List<Blueprint>();
			
			foreach (var node in nodes)
			{
				if (node is SkillTreeNodeEquipment)
				{
					result.AddRange((node as SkillTreeNodeEquipment).GetUnlockedEquipments());
				}
			}

			return result;
		}
	}
}
