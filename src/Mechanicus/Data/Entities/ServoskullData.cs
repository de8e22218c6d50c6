/*
 * Declares the servoskull data asset with its movement, radius, equipment and skills, plus its
 * scene data component. OnCreated wraps each serialized equipment and skill in an instance object.
 * The getters then yield the source assets or those instances.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Sirenix.OdinInspector;

namespace Mechanicus.Data.Entities {
	[CreateAssetMenu(menuName = "Entities/Servoskull/Base")]
	public class ServoskullDataBase : EntityDataBase {
		[BoxGroup("Characteristics")]
		[SerializeField]
		private Mechanicus.Dungeon.Data.Skills.Skill skillMove;
		[BoxGroup("Characteristics")]
		public float movementSpeed;
		/// <summary>
		/// Null unless skillMove was set when OnCreated ran.
		/// </summary>
		private ISkill skillMoveInstance;
		[BoxGroup("Characteristics")]
		public float characterRadius = 1f;
		[SerializeField]
		private List<Equipment> equipments = new List<Equipment>();
		private List<IEquipment> equipmentInstances = new List<IEquipment>();
		[SerializeField]
		private List<Mechanicus.Dungeon.Data.Skills.Skill> skills = new List<Mechanicus.Dungeon.Data.Skills.Skill>();
		private List<ISkill> skillInstances = new List<ISkill>();

		/// <summary>
		/// Wraps the assets in list order, so instance i matches asset i. Until this runs,
		/// GetEquipments and GetSkills yield nothing.
		/// </summary>
		protected override void OnCreated() {
			base.OnCreated();
			for (int i = 0; i < equipments.Count; i++) {
				IEquipment equipmentInstance = new EquipmentInstance(equipments[i]);
				equipmentInstances.Add(equipmentInstance);
			}
			for (int i = 0; i < skills.Count; i++) {
				ISkill skillInstance = new SkillInstance(skills[i]);
				skillInstances.Add(skillInstance);
			}

			if (skillMove != null) {
				skillMoveInstance = new SkillInstance(skillMove);
			}
		}

		public override TYPE GetEntityType() {
			return EntityDataBase.TYPE.SERVOSKULL;
		}

		public override bool IsTroop() {
			return false;
		}

		/// <summary>
		/// Yields the serialized Equipment assets, not the instances built in OnCreated. The
		/// iterator is lazy, so it reads the list at enumeration time.
		/// </summary>
		public IEnumerable<Equipment> GetRefEquipments() {
			foreach (var equipment in equipments) {
				yield return equipment;				
			}
		}

		public IEnumerable<IEquipment> GetEquipments() {
			foreach (var equipment in equipmentInstances) {
				yield return equipment;				
			}
		}

		/// <summary>
		/// Yields the regular skill instances first, then the move skill last. The move skill is
		/// yielded only if it exists. Example: two skills and a move skill give three items, with
		/// the move skill in third place.
		/// </summary>
		public IEnumerable<ISkill> GetSkills() {
			foreach (var skill in skillInstances) {
				yield return skill;
			}

			if (skillMoveInstance != null) {
				yield return skillMoveInstance;
			}
		}
	}

	public class ServoskullDataMb : EntityDataMb<NodeServoskull, Servoskull> {}
}
