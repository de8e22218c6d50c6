/*
 * Holds a serialized list of type flags for a skill and answers whether one is present; the
 * inspector info box describes the first four.
 */
using System.Collections.Generic;
using InspectorAttributes;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
  /// <summary>
  /// This behaviour contains a bunch of types. [Mind this for icons]
  /// </summary>
  public class SkillBehaviourType : SkillBehaviour
  {
    [SerializeField]
    [Required]
    [InfoBox("ATTACK_MELEE: Skill is an attack melee.\nATTACK_RANGE: Skill is an attack range.\nACTION: Skill will consumme a virtual action.\nPASSIVE: Skill is passive.", InfoMessageType.Info)]
    private List<TYPE> types;
    
    protected override void Initialize()
    {
      // Nothing
    }

    /// <summary>
    /// Throws if types was never assigned; the Required attribute only marks the field in the
    /// inspector.
    /// </summary>
    public bool Is(TYPE type) => this.types.Contains(type);
    
    public enum TYPE
    {
      ATTACK_MELEE = 0,
      ATTACK_RANGE = 1,
      ACTION = 2,
      PASSIVE = 3,

      SUPPORT = 4,
      EXPLORATOR = 5,
      SECUTOR = 6,
      RUNEPRIEST = 7,
      LEXMECHANIC = 8,
      ENGINSEER = 9,
      DOMINUS = 10,
      TROOP = 11,
      NOT_DISPLAYED = 12,
      IGNORE_MELEE_RULE = 13,
    }
  }
}
