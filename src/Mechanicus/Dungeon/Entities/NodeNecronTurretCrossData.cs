/*
 * Holds the turret's saveable state. Setup copies values from a NecronTurretCross entity and marks
 * isSetuped. Init then binds the owning node, creates a fresh buff container, caches attributes
 * and initializes equipment, skills and life against that node. After a load, Inject carries the
 * node link and name from the live object to the incoming one, then reloads equipment and skills
 * and re-inits life.
 */
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Data.Entities;
using System;
using UnityEngine;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Entities
{
	[Serializable]
	public class NodeNecronTurretCrossData : ISavedInjectable
	{
		/// <summary>
		/// This field is private and set only by Init or Inject, which is why Inject copies it over
		/// to the incoming object.
		/// </summary>
		private NodeNecronTurretCross node = null;

		public bool hasAutoExecuteWhenEnterRoom = false;
		public bool hasAutoExecuteWhenAwakeGaugeIncreased = false;
		public int currentNbFullTurnUntilAwake = 0;
		public int currentExecution = 0;
		public bool interactiveIsDisable = false;
		/// <summary>
		/// This holds a localization key, and GetName translates it on every call.
		/// </summary>
		private string name;
		public AttributeModifierContainer attributes;
		[HideInInspector] public bool isAwake = false;
		public AWAKE_LEVEL awakeLevel;

		public EntityLife life;
		public EquipmentContainer equipments;
		public SkillContainer skills;

		public BuffContainer buffs;
		public bool topIsActive;
		public bool rightIsActive;
		public bool bottomIsActive;
		public bool leftIsActive;

		public bool isSetuped = false;

		public void Setup(NecronTurretCross entity)
		{
			// Calls entity.Setup() before reading its flags, baseData and awakeLevel.
			entity.Setup();

			attributes = new AttributeModifierContainer();
			name = entity.GetName();

			topIsActive = entity.topIsActive;
			rightIsActive = entity.rightIsActive;
			bottomIsActive = entity.bottomIsActive;
			leftIsActive = entity.leftIsActive;
			
            // The equipment container starts empty here; skills come from the entity's baseData.
            equipments = new EquipmentContainer();
			skills = new SkillContainer();
			skills.Add(entity.baseData.GetSkills());
			life = entity.baseData.life;
			awakeLevel = entity.awakeLevel;
			
			isSetuped = true;
		}

		/// <summary>
		/// Init requires Setup first, because the attributes, skills, equipment and life it uses
		/// are created or assigned there. Buffs are recreated on each call.
		/// </summary>
		public void Init(NodeNecronTurretCross node)
		{
			this.node = node;

			buffs = new BuffContainer();

			attributes.CacheData();

			foreach (IEquipment equipment in equipments.Gets())
				equipment.Initialize(node);

			foreach (ISkill skill in skills.GetAllSkills())
				skill.Initialize(skill.GetEquipment(), node);

			life.Init(node);
		}

		void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
		{
			// Nothing happens unless both objects are NodeNecronTurretCrossData.
			NodeNecronTurretCrossData data = oldObj as NodeNecronTurretCrossData;
			if (data == null)
				return;
			NodeNecronTurretCrossData newData = newObj as NodeNecronTurretCrossData;
			if (newData == null)
				return;

			newData.node = data.node;
			newData.name = data.name;
			foreach (IEquipment equipment in equipments.Gets())
				equipment.Load(node);
			foreach (ISkill skill in skills.GetAllSkills())
				skill.Load(skill.GetEquipment(), node);

			life.Init(node);
		}

		public string GetName()
		{
			return I2.Loc.LocalizationManager.GetTranslation(name);
		}
	}
}
