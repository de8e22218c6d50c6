/*
 * Text formatters for buffs a skill applies to its target. Each subclass of
 * SkillI2LocTargetBuffable<T> overrides SetData to write one number from the buff into the
 * localization parameter and reuse that same text as the plural-deciding value. The Stimulate
 * variants read the first modifier of a chosen attribute type from a BuffStimulate. The Turn
 * variants share a single turn-count implementation, and the armor variants read one field of
 * their buff directly.
 */
using System.Linq;
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Sirenix.Utilities;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
	public class SkillI2LocTargetBuffableStimulateCritical : SkillI2LocTargetBuffable<BuffStimulate>
	{
		public SkillI2LocTargetBuffableStimulateCritical() : base() { }
		protected override void SetData(BuffStimulate buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			// First() throws InvalidOperationException when the buff carries no AttributeCritical
			// modifier, so the buff must hold one. The int cast drops any fraction, so 12.7 is
			// shown as "12", and "12" also drives the plural choice.
			var mod = buff.GetModifiers().FilterCast<AttributeCritical>().First() as AttributeCritical;
			data.Value = ((int)mod.GetValue()).ToString();
			valueUsedForPlural = data.Value;
		}
	}
	public class SkillI2LocTargetBuffableStimulateDamage : SkillI2LocTargetBuffable<BuffStimulate>
	{
		public SkillI2LocTargetBuffableStimulateDamage() : base() { }
		protected override void SetData(BuffStimulate buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			// Same pattern as the critical variant, but it reads the first AttributeDamage
			// modifier, and the buff must carry one.
			var mod = buff.GetModifiers().FilterCast<AttributeDamage>().First() as AttributeDamage;
			data.Value = ((int)mod.GetValue()).ToString();
			valueUsedForPlural = data.Value;
		}
	}
	public class SkillI2LocTargetBuffableStimulateMovement : SkillI2LocTargetBuffable<BuffStimulate>
	{
		public SkillI2LocTargetBuffableStimulateMovement() : base() { }
		protected override void SetData(BuffStimulate buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			// Same pattern again, reading the first AttributeMovementRangeMax modifier.
			var mod = buff.GetModifiers().FilterCast<AttributeMovementRangeMax>().First() as AttributeMovementRangeMax;
			data.Value = ((int)mod.GetValue()).ToString();
			valueUsedForPlural = data.Value;
		}
	}

	/// <summary>
	/// Shared base for buffs shown by their duration. Every Buff exposes nbTurn, so the concrete
	/// subclasses below only fix T. A buff with nbTurn 3 yields "3" for both the text and the
	/// plural.
	/// </summary>
	public abstract class SkillI2LocTargetBuffableTurn<T> : SkillI2LocTargetBuffable<T> where T : Buff
	{
		protected SkillI2LocTargetBuffableTurn() : base() { }
		protected override void SetData(T buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.nbTurn.ToString();
			valueUsedForPlural = data.Value;
		}
	}
	public class SkillI2LocTargetBuffableTurnBurn : SkillI2LocTargetBuffableTurn<BuffBurn>
	{
		public SkillI2LocTargetBuffableTurnBurn() : base() { }
	}
	public class SkillI2LocTargetBuffableTurnDisarm : SkillI2LocTargetBuffableTurn<BuffDisarm>
	{
		public SkillI2LocTargetBuffableTurnDisarm() : base() { }
	}
	public class SkillI2LocTargetBuffableTurnImmobilize : SkillI2LocTargetBuffableTurn<BuffImmobilize>
	{
		public SkillI2LocTargetBuffableTurnImmobilize() : base() { }
	}
	public class SkillI2LocTargetBuffableTurnPhosphorMark : SkillI2LocTargetBuffableTurn<BuffPhosphorMark>
	{
		public SkillI2LocTargetBuffableTurnPhosphorMark() : base() { }
	}
	/// <summary>
	/// These armor variants format their field without the int cast that the Stimulate variants
	/// apply.
	/// </summary>
	public class SkillI2LocTargetBuffableUpdateArmorEnergicalMax : SkillI2LocTargetBuffable<BuffUpdateArmorEnergicalMax>
	{
		public SkillI2LocTargetBuffableUpdateArmorEnergicalMax() : base() { }
		protected override void SetData(BuffUpdateArmorEnergicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.armorEnergical.ToString(); valueUsedForPlural = data.Value;
		}
	}
	public class SkillI2LocTargetBuffableUpdateArmorPhysicalMax : SkillI2LocTargetBuffable<BuffUpdateArmorPhysicalMax>
	{
		public SkillI2LocTargetBuffableUpdateArmorPhysicalMax() : base() { }
		protected override void SetData(BuffUpdateArmorPhysicalMax buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			// The physical variant reads the buff's armorMelee field.
			data.Value = buff.armorMelee.ToString(); valueUsedForPlural = data.Value;
		}
	}
}
