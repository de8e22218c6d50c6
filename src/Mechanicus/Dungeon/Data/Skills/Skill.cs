/*
 * An asset type, created from the "Skill" asset menu, that bundles a skill's configuration: one
 * serialized behaviour object per aspect, a list of custom behaviours, an attribute modifier
 * container and a list of attribute constraints. GetBehaviours streams the behaviour fields in a
 * fixed order and then the custom entries. Get<T> walks that stream and returns the first
 * behaviour of the requested type, so that order decides which behaviour is found. Fields marked
 * Required are the ones the inspector flags when empty; the others may stay unset.
 */
using System.Collections.Generic;
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Attributes;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
	[CreateAssetMenu(menuName = "Skill")]
	public class Skill : SkillScriptableObject
	{
		[SerializeField] private SkillBehaviourDescription description;
		[SerializeField, Required] private SkillBehaviourIcons icons;
		[SerializeField] private SkillBehaviourSound sounds;
		[SerializeField] private SkillBehaviourMainBar mainBar;
		[SerializeField] private SkillBehaviourInfoDisplay infoDisplay;
		[SerializeField, Required] private SkillBehaviourTag tag;
		[SerializeField, Required] private SkillBehaviourInfo info;
		[SerializeField, Required] private SkillBehaviourType type;
		[SerializeField, Required] private SkillBehaviourTask task;
		[SerializeField] private SkillBehaviourTacticalPointCost tacticalPointCost;
		[SerializeField] private SkillBehaviourCooldown cooldown;
		[SerializeField] private SkillBehaviourTarget target;
		[SerializeField] private SkillBehaviourOpportunityAttack opportunityAttack;
		[SerializeField] private SkillBehaviourMachineSpirit machineSpirit;
		[SerializeField] private SkillBehaviourCounter counter;

		[SerializeField] private SkillBehaviourOwnerAttributeModifier ownerAttributeModifier;
		[SerializeField] private SkillBehaviourOwnerBuffableInitialize ownerBuffableInitialize;
		[SerializeField] private SkillBehaviourOwnerBuffable ownerBuffable;
		[SerializeField] private SkillBehaviourOwnerBuffableBeforeAttack ownerBuffableBeforeAttack;

		[SerializeField] private SkillBehaviourTargetBuffable targetBuffable;

		/// <summary>
		/// Custom behaviours come after every fixed field in GetBehaviours, so Get&lt;T&gt; reaches
		/// them only when no fixed field matches.
		/// </summary>
		[SerializeField, NodeStyle] private List<ISkillBehaviourCustom> customs;

		[SerializeField, NodeStyle, Required, InfoBox(
			"AttributeSkillLimitUseInTurn: use to know how much skill can be used in one turn from this equipment.\n" +
			"AttributeConsumableUseItem: when the skill is used, use a consommable in the linked equipment.\n" +
			"AttributeMachineSpiritIncrease: when the skill is used, increase the machine spirit of the equipment."
		)] private AttributeModifierContainer attributes;
		[SerializeField, NodeStyle] private List<IAttributeConstraint> constraints;

		/// <summary>
		/// Unset fields are yielded as null rather than skipped, so callers walking this sequence
		/// must expect null entries. The customs list is only walked when it exists, and any null
		/// elements inside it are passed through as well.
		/// </summary>
		public IEnumerable<ISkillBehaviour> GetBehaviours()
		{
			yield return description;
			yield return icons;
			yield return sounds;
			yield return mainBar;
			yield return infoDisplay;
			yield return tag;
			yield return info;
			yield return type;
			yield return task;
			yield return tacticalPointCost;
			yield return cooldown;
			yield return target;
			yield return opportunityAttack;
			yield return machineSpirit;
			yield return counter;
			yield return ownerAttributeModifier;
			yield return ownerBuffableInitialize;
			yield return ownerBuffable;
			yield return ownerBuffableBeforeAttack;
			yield return targetBuffable;
			yield return ownerBuffable;
			if(customs != null)
				foreach(var custom in customs)
					yield return custom;
		}
		public AttributeModifierContainer GetAttributes() { return attributes; }
		public List<IAttributeConstraint> GetConstraints() { return constraints; }
		/// <summary>
		/// The `as T` conversion turns both null entries and entries of another type into null, so
		/// unset fields are skipped. The search stops at the first match, which means a fixed field
		/// of type T wins over a custom entry of the same type. When nothing matches, the method
		/// returns null.
		/// </summary>
		public T Get<T>() where T : SkillBehaviour
		{
			foreach(var behaviour in GetBehaviours())
			{
				T behaviourFind = behaviour as T;
				if(behaviourFind != null)
					return behaviourFind;
			}
			return null;
		}
	}
}
