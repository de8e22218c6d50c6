/*
 * Describes how a skill picks targets and what numbers it applies to them. When the behaviour
 * initializes, SkillBehaviourTarget hands itself to each target info, which wires its area range
 * to its range modifier and initializes its values, and each value passes its damage type to its
 * value modifier. Range and value modifiers are polymorphic serialized objects; when none is
 * assigned, a default one is created and kept on first use. Values are recomputed on every
 * GetValue call from the owner's attributes, buffs and equipment.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using UnityEngine;
using Attribute = Mechanicus.Dungeon.Data.Attributes.Attribute;
using EngineConfig = ZenveVik.Engine3D.EngineConfig;
using Range = ZenveVik.Utils.ValueRangeFloat;

namespace Mechanicus.Dungeon.Data.Skills
{
  using System.Linq;
  using BehaviorDesigner.Runtime;
  using ZenveVik.Utils;
  using Config;

  /// <summary>
  /// This behaviour contains target informations.
  /// </summary>
  public class SkillBehaviourTarget : SkillBehaviour
  {
    [SerializeField] private List<SkillBehaviourTargetInfo> targetInfos = new List<SkillBehaviourTargetInfo>();

    protected override void Initialize()
    {
      // Must run after the base class has stored the skill, because each info reads it back
      // through GetSkill.
      foreach (SkillBehaviourTargetInfo info in this.targetInfos) {
        info.Initialize(this);
      }
    }

    #region GETTER/SETTER
    /// <summary>
    /// The first entry is the default; an empty list throws ArgumentOutOfRangeException.
    /// </summary>
    public SkillBehaviourTargetInfo GetDefaultInfo() => this.targetInfos[0];
    public SkillBehaviourTargetInfo GetInfo(int index) => this.targetInfos[index];
    #endregion
  }

  [Serializable]
  public abstract class SkillBehaviourTargetInfoModifierRange
  {
    public abstract Range GetRange(ISkill skill, Range range);
  }
  
  [Serializable]
  public class SkillBehaviourTargetInfoModifierRangeDefault : SkillBehaviourTargetInfoModifierRange
  {
    /// <summary>
    /// Each bound goes through a fresh Attribute with SetClamp(0) and no modifiers, so the owner's
    /// stats do not change it.
    /// </summary>
    public override Range GetRange(ISkill skill, Range range)
    {
      return new Range()
      {
          Min = new Attribute().SetClamp(0).SetValue(range.Min).GetValue(),
          Max = new Attribute().SetClamp(0).SetValue(range.Max).GetValue()
      };
    }
  }
  
  [Serializable]
  public class SkillBehaviourTargetInfoModifierRangeDistance : SkillBehaviourTargetInfoModifierRange
  {
    /// <summary>
    /// Like the default, but Max also gets the owner's AttributeRange modifiers under the skill's
    /// constraints; Min gets none, so only the far bound follows range bonuses or penalties.
    /// </summary>
    public override Range GetRange(ISkill skill, Range range)
    {
      return new Range()
      {
          Min = new Attribute().SetClamp(0).SetValue(range.Min).GetValue(),
          Max = new Attribute().SetClamp(0).SetValue(range.Max).ApplyModifiers(skill.GetSkillable().GetAttributes().GetModifiers<AttributeRange>(), skill.GetConstraints()).GetValue()
      };
    }
  }

  /// <summary>
  /// Information for targets
  /// </summary>
  [Serializable]
  public class SkillBehaviourTargetInfo : ITargetResearcher
  {
    /// <summary>
    /// Runtime links set by Initialize; NonSerialized, so they are rebuilt on each initialization
    /// rather than saved.
    /// </summary>
    [NonSerialized] private SkillBehaviourTarget behaviourTarget;
    [NonSerialized] private ISkill               skill;

    [SerializeField] private List<TargetSearchConstraint> constraints;
    [SerializeField] private bool                         canTargetOwner;
    [SerializeField] private EngineConfig.ENVIRONMENT     fovLevel;
    [SerializeField] private bool                         allowMovementWhenCover;
    
    [BoxGroup("2x2 Units")]
    [SerializeField] private bool                         searchOnlyOnDefaultSearchPoint;

    /// <summary>
    /// May be null; ContainsHitBehaviours then reports false for every behaviour.
    /// </summary>
    [SerializeField] private List<DamageConstant.HIT_BEHAVIOURS> hitBehaviours;
    
    [SerializeField] private List<Faction.RELATION_TYPE>  targetRelations = new List<Faction.RELATION_TYPE>();

    /// <summary>
    /// If left empty, GetRange installs the default modifier on its first call.
    /// </summary>
    [SerializeField] private SkillBehaviourTargetInfoModifierRange rangeModifier;
    
    /// <summary>
    /// Must be assigned, since Initialize calls into it without a null check.
    /// </summary>
    [SerializeField] private AreaRange areaRange;
    
    [SerializeField] private List<Faction.RELATION_TYPE>  ignoreNodeControllableRelations = new List<Faction.RELATION_TYPE>();
    
    // Damages ranges
    [SerializeField] private List<SkillBehaviourTargetInfoValue> values = new List<SkillBehaviourTargetInfoValue>();

    [SerializeField] private bool hideValuesInUI;

    #region INITIALIZER

    /// <summary>
    /// Reads the skill from the owning behaviour, which must already hold it. The area range gets
    /// GetRange as a callback rather than a computed range, so it is evaluated later against the
    /// owner's current attributes.
    /// </summary>
    public void Initialize(SkillBehaviourTarget behaviourTarget)
    {
      this.behaviourTarget = behaviourTarget;
      this.skill           = ((ISkillBehaviour)this.behaviourTarget).GetSkill();
      
      this.areaRange.Initialize(this.GetRange);

      foreach (SkillBehaviourTargetInfoValue value in this.values) {
        value.Initialize(this, this.skill);
      }
    }

    /// <summary>
    /// Uses the assigned modifier, or creates a SkillBehaviourTargetInfoModifierRangeDefault and
    /// keeps it, so later calls reuse it.
    /// </summary>
    private Range GetRange(Range range)
    {
      if (this.rangeModifier != null) {
        return this.rangeModifier.GetRange(this.skill, range);
      }

      this.rangeModifier = new SkillBehaviourTargetInfoModifierRangeDefault();
      return this.rangeModifier.GetRange(this.skill, range);
    }

    #endregion

    public ISkill GetSkill()
    {
      return this.skill;
    }

    #region ITargetResearcher
    object           ITargetResearcher.Get()                     => this;
    List<Faction.RELATION_TYPE> ITargetResearcher.GetTargetRelations()              => this.targetRelations;
    public List<TargetSearchConstraint> GetConstraints()                => this.constraints;
    bool             ITargetResearcher.CanTargetOwner()          => this.canTargetOwner;

    List<Faction.RELATION_TYPE>    ITargetResearcher.IgnoreNodeControllableRelations() => this.ignoreNodeControllableRelations;

    EngineConfig.ENVIRONMENT              ITargetResearcher.GetFovLevel()             => this.fovLevel;
    bool ITargetResearcher.AllowMovementWhenCover() => this.allowMovementWhenCover;
    bool ITargetResearcher.SearchOnlyOnDefaultSearchPoint() => this.searchOnlyOnDefaultSearchPoint;

    bool ITargetResearcher.ContainsHitBehaviours(DamageConstant.HIT_BEHAVIOURS behaviour)
    {
      if (this.hitBehaviours == null) {
        return false;
      }

      return this.hitBehaviours.Contains(behaviour);
    }

    public AreaRange GetAreaRange() => this.areaRange;
    
    public void SetAreaRange(AreaRange areaRange) => this.areaRange = areaRange;
    
    IEnumerable<SkillBehaviourTargetInfoValue> ITargetResearcher.GetValues() => this.values;

    /// <summary>
    /// Delegates to the skill's info, so every target info of one skill shares the same check.
    /// </summary>
    ActionErrorConfig.ERROR ITargetResearcher.CanTarget(object obj) => this.skill.GetInfo().CanTarget(obj);

    public bool IsValueHidden() => this.hideValuesInUI;

    #endregion
  }

  [Serializable]
  public abstract class SkillBehaviourTargetInfoValueModifier
  {
    /// <summary>
    /// Set by Initialize from the owning value's damage type; the damage modifier switches on it.
    /// </summary>
    protected DamageConstant.DAMAGE_TYPE valueType;

    public abstract ValueRangeInt GetValue(ISkill skill, ValueRangeInt value);

    public void Initialize(DamageConstant.DAMAGE_TYPE valueType)
    {
      this.valueType = valueType;
    }
  }
  
  [Serializable]
  public class SkillBehaviourTargetInfoValueModifierDamage : SkillBehaviourTargetInfoValueModifier
  {
    /// <summary>
    /// Min gets AttributeDamageMin then AttributeDamageDeal modifiers, Max gets AttributeDamageMax
    /// then AttributeDamageDeal, each truncated to int; flat AttributeDamage, matching buff bonuses
    /// and the flesh protocol bonus are then added to both. Example: raw 2–4, modifiers leaving it
    /// unchanged, AttributeDamage 1 and one BuffEnergyDamage of 2 on an energetic value gives 5–7,
    /// or 5–5 with AttributeDamageMinForce.
    /// </summary>
    public override ValueRangeInt GetValue(ISkill skill, ValueRangeInt value)
    {
      ValueRangeInt _value = new ValueRangeInt
      {
        Min = (int)new Attribute().SetValue(value.Min).ApplyModifiers(skill.GetSkillable().GetAttributes().GetModifiers<AttributeDamageMin>(), skill.GetConstraints()).ApplyModifiers(skill.GetSkillable().GetAttributes().GetModifiers<AttributeDamageDeal>(), skill.GetConstraints()).GetValue(),
        Max = (int)new Attribute().SetValue(value.Max).ApplyModifiers(skill.GetSkillable().GetAttributes().GetModifiers<AttributeDamageMax>(), skill.GetConstraints()).ApplyModifiers(skill.GetSkillable().GetAttributes().GetModifiers<AttributeDamageDeal>(), skill.GetConstraints()).GetValue(),
      };
          
      // The flat attribute is cast to int separately for each bound, so a fractional value is
      // truncated before it is added.
      _value.Max += (int)skill.GetSkillable().GetAttributes().GetValue<AttributeDamage>();
      _value.Min += (int)skill.GetSkillable().GetAttributes().GetValue<AttributeDamage>();

      int buffAdded = 0;
      
      // Only buffable owners get buff bonuses, and only for energetic or physical values; other
      // damage types add nothing here.
      if (skill.GetSkillable() is INodeBuffable buffableNode) {
        switch (this.valueType) {
          case DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
            // Take bonus from buff
            buffableNode.GetBuffs().Gets<Buffs.BuffEnergyDamage>().ForEach(b => { buffAdded += b.damageAdded; });
            break;
          case DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
            buffableNode.GetBuffs().Gets<Buffs.BuffPhysicalDamage>().ForEach(b => { buffAdded += b.damageAdded; });
            break;
        }
      }
      
      buffAdded += this.CheckFleshProtocol(skill);
      
      _value.Max += buffAdded;
      _value.Min += buffAdded;

      // Max is set to Min in either direction, so the range becomes a single value.
      if (skill.GetAttributes().HasModifier<AttributeDamageMinForce>() != null) {
        _value.Max = _value.Min;
      }

      return _value;
    }
    
    /// <summary>
    /// Returns the BuffFleshProtocol nbDamage only when the skill has a node owner that is buffable
    /// and carries that buff, and the skill's equipment has machine spirit data that is angry; any
    /// failed check yields 0.
    /// </summary>
    private int CheckFleshProtocol(ISkill skill)
    {
      INodeSkillable nodeSkillable = skill.GetNodeSkillable();
      if (nodeSkillable == null) {
        return 0;
      }
      
      // Check the node has the buff fleshprotocol
      if (!(nodeSkillable is INodeBuffable buffable)) {
        return 0;
      }

      if (!buffable.GetBuffs().Has<Buffs.BuffFleshProtocol>()) {
        return 0;
      }

      Equipments.IEquipment weapon = skill.GetEquipment();
      if (weapon == null) {
        return 0;
      }
      
      Equipments.EquipmentBehaviourMachineSpiritData machineSpiritData = weapon.GetData<Equipments.EquipmentBehaviourMachineSpiritData>();
      
      if (machineSpiritData == null) {
        return 0;
      }

      // If the machine spirit is not angry, skip to work
      if (!machineSpiritData.IsAngry()) {
        return 0;
      }
      
      return buffable.GetBuffs().Get<Buffs.BuffFleshProtocol>().nbDamage;
    }
  }
  
  [Serializable]
  public class SkillBehaviourTargetInfoValueModifierDefault : SkillBehaviourTargetInfoValueModifier
  {
    /// <summary>
    /// Applies no modifiers and never reads valueType, so the lazily created instance works without
    /// Initialize.
    /// </summary>
    public override ValueRangeInt GetValue(ISkill skill, ValueRangeInt value)
    {
      return new ValueRangeInt()
      {
          Min = (int)new Attribute().SetValue(value.Min).GetValue(),
          Max = (int)new Attribute().SetValue(value.Max).GetValue()
      };
    }
  }
  
  [Serializable]
  public class SkillBehaviourTargetInfoValueModifierRepair : SkillBehaviourTargetInfoValueModifier
  {
    /// <summary>
    /// Gathers BuffEnhancedRepair buffs from the SkillBehaviourOwnerBuffableInitialize behaviour of
    /// every skill of the owner and adds their summed healIncrease to both bounds before
    /// truncation. Example: two buffs of 1.5 add 3, so raw 2–4 becomes 5–7 if the Attribute leaves
    /// values unchanged.
    /// </summary>
    public override ValueRangeInt GetValue(ISkill skill, ValueRangeInt value)
    {
      // check buff
      ISkillable skillable = skill.GetSkillable();
      List<ISkill> skills = skillable.GetSkills().GetAllSkills().ToList();
      
      List<Buffs.BuffEnhancedRepair> buffs = new List<Buffs.BuffEnhancedRepair>();
      
      skills.ForEach(s =>
      {
        SkillBehaviourOwnerBuffableInitialize behaviourOwnerBuffableInitialize = s.Get<SkillBehaviourOwnerBuffableInitialize>();
        if (behaviourOwnerBuffableInitialize != null) {
          buffs.AddRange(behaviourOwnerBuffableInitialize.GetBuffs().Where(b => b is Buffs.BuffEnhancedRepair).Convert<Buffs.BuffEnhancedRepair>((b) => (Buffs.BuffEnhancedRepair)b));
        }
      });

      float added = 0;
      buffs.ForEach(b => { added += b.healIncrease; });

      return new ValueRangeInt()
      {
          Min = (int)new Attribute().SetValue(value.Min + added).GetValue(),
          Max = (int)new Attribute().SetValue(value.Max + added).GetValue()
      };
    }
  }
  
  [Serializable]
  public class SkillBehaviourTargetInfoValue : IHitInfoDamage
  {
    [NonSerialized] protected ISkill skill;
    [NonSerialized] protected SkillBehaviourTargetInfo behaviourTargetInfo;
    [SerializeField] protected SkillBehaviourTargetInfoValueModifier valueModifier;
    [SerializeField] protected ValueRangeInt value;
    [SerializeField] protected DamageConstant.DAMAGE_TYPE type;

    /// <summary>
    /// A modifier created later by GetValue does not receive the type.
    /// </summary>
    public virtual void Initialize(SkillBehaviourTargetInfo behaviourTargetInfo, ISkill skill)
    {
      this.behaviourTargetInfo = behaviourTargetInfo;
      this.skill = skill;
      
      if (this.valueModifier != null) {
        this.valueModifier.Initialize(this.type);
      }
    }

    public ValueRangeInt GetRawValue() => this.value;

    /// <summary>
    /// Recomputed on each call, so it follows the owner's current attributes and buffs.
    /// </summary>
    public virtual ValueRangeInt GetValue()
    {
      if (this.valueModifier != null) {
        return this.valueModifier.GetValue(this.skill, this.value);
      }

      this.valueModifier = new SkillBehaviourTargetInfoValueModifierDefault();
      return this.valueModifier.GetValue(this.skill, this.value);
    }
    
    public DamageConstant.DAMAGE_TYPE GetDamageType()
    {
      return this.type;
    }

    #region IHitInfoDamage
    /// <summary>
    /// Hit damage is the modified value, not GetRawValue.
    /// </summary>
    ValueRangeInt   IHitInfoDamage.GetDamage() => this.GetValue();
    DamageConstant.DAMAGE_TYPE IHitInfoDamage.GetDamageType() => this.GetDamageType();
    #endregion
  }
}
