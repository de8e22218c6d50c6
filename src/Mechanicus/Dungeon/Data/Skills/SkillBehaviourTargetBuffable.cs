/*
 * Holds a serialized list of buffs for a skill; GetBuffs enumerates them, yielding nothing when
 * the list is null, and GetBuff returns the first buff of type T or a subclass, or null.
 */
using System.Collections.Generic;
using InspectorAttributes;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
  /// <summary>
  /// This behaviour contains buffs
  /// </summary>
  public class SkillBehaviourTargetBuffable : SkillBehaviour
  {
    [SerializeField] private List<Buff> buffs = new List<Buff>();

    protected override void Initialize()
    {
      // Nothing
    }

    public IEnumerable<Buff> GetBuffs()
    {
      if (this.buffs != null) {
        foreach (Buff buff in buffs) {
          yield return buff;
        }
      }
    }
    
    [CanBeNull]
    public T GetBuff<T>() where T : Buff
    {
      foreach (Buff b in this.GetBuffs()) {
        T check = b as T;
        if (check != null) {
          return check;
        }
      }

      return null;
    }
  }
}
