/*
 * Holds the saved per-node state of an archive entity: awake flags, buffs, skills, equipment and
 * attribute modifiers. Setup builds empty containers from an entity and marks the data as set up.
 * Init then binds the data to its live node and initializes each equipment. Inject runs when saved
 * data replaces the current object: it carries the node reference over and reloads equipment and
 * skills against that node.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Entities
{
	[Serializable]
	public class NodeNecronArchiveData : ISavedInjectable
	{
		NodeNecronArchive node;

		public bool isAwake = false;
		public AWAKE_LEVEL awakeLevel;

		public Data.Buffs.BuffContainer buffs = new Data.Buffs.BuffContainer();

		[Sirenix.Serialization.OdinSerialize]
		public SkillContainer skills;

		public EquipmentContainer equipments;

		public AttributeModifierContainer attributes;
		public bool isSetuped;

		public NodeNecronArchiveData()
		{
		}

		public void Setup(Mechanicus.Data.Entities.NecronArchive entity)
		{
			entity.Setup();
			this.attributes   = new AttributeModifierContainer();
			this.equipments   = new EquipmentContainer();
			this.skills       = new SkillContainer();
			this.awakeLevel   = entity.awakeLevel;
			this.isSetuped        = true;
		}

		/// <summary>
		/// Needs Setup to have run first, because attributes and equipments are only created there.
		/// The node is stored so that Inject can copy it onto a loaded replacement.
		/// </summary>
		public void Init(NodeNecronArchive node)
		{
			this.node = node;
			this.attributes.CacheData();
			List<IEquipment> equipments = this.equipments.Gets();
			for (int i = 0; i < equipments.Count; ++i)
			{
				equipments[i].Initialize(node);
			}
		}

		void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
		{
			NodeNecronArchiveData oldData = oldObj as NodeNecronArchiveData;
			if (oldData == null) { return; }

			NodeNecronArchiveData newData = newObj as NodeNecronArchiveData;
			if (newData == null) { return; }

			// The node is copied before the loops because both loops pass this.node. That is the
			// copied value only when this method runs on the new object.
			newData.node = oldData.node;
			List<IEquipment> equipments = this.equipments.Gets();
			for (int i = 0; i < equipments.Count; ++i)
			{
				equipments[i].Load(this.node);
			}
			foreach (ISkill skill in this.skills.GetAllSkills())
			{
				skill.Load(skill.GetEquipment(), this.node);
			}
		}
	}
}
