/*
 * Holds serialized task and action prototypes for a skill and hands out fresh instances. Each
 * getter builds a new object of the prototype's runtime type with Activator.CreateInstance, so
 * only the type is used and values set on the prototype are not carried over. Tasks are then set
 * up with the skill's node and the skill, canticle-select tasks also get the canticle list, and
 * techpriest attack actions get the skill's equipment slot.
 */
using System;
using System.Collections.Generic;
using BehaviorDesigner;
using InspectorAttributes;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
  /// <summary>
  /// This behaviour contains tasks.
  /// </summary>
  public class SkillBehaviourTask : SkillBehaviour
  {
    [SerializeField] private ITaskNodeSkillablePrepare prepare;
    [SerializeField] private ITaskNodeSkillableExecute execute;
    [SerializeField] [ShowIf("IsCanticleSelect")] private List<Canticle> canticles;
    
    [SerializeField] private ITaskNodeSkillableSkillAttack executeAttack;
    [SerializeField] [ShowIf("IsAttackExecutable")] private IActionINodeAttack actionAttack;
    
    public bool        IsPreparable()        => this.prepare != null;
    public bool        IsExecutable()        => this.execute != null || this.executeAttack != null;
    public bool        IsAttackExecutable()  => this.executeAttack != null;
    public bool        IsCanticleSelect()    => this.execute is TaskINodeSkillableSkillCanticleSelectExecute;

    /// <summary>
    /// Returns null when the list is missing or the index is past its end.
    /// </summary>
    public Canticle         GetCanticle(int index) => this.canticles != null && this.canticles.Count > index ? this.canticles[index] : null;
    public List<Canticle>   GetAllCanticles()      => this.canticles;

    /// <summary>
    /// Requires prepare to be assigned, which IsPreparable reports; the prototype's type needs a
    /// public parameterless constructor.
    /// </summary>
    public ITaskNodeSkillable GetTaskPrepare()
    {
      ITaskNodeSkillable task = Activator.CreateInstance(this.prepare.GetType()) as ITaskNodeSkillable;
      task.Setup(this.skill.GetNodeSkillable(), this.skill);
      return task;
    }
    
    public ITaskNodeSkillable GetTaskExecute()
    {
      ITaskNodeSkillable task = Activator.CreateInstance(this.execute.GetType()) as ITaskNodeSkillable;
      task.Setup(this.skill.GetNodeSkillable(), this.skill);
      // The task gets the serialized list itself, not a copy.
      if (task is TaskINodeSkillableSkillCanticleSelectExecute canticleTask) {
        canticleTask.SetCanticles(this.canticles);
      }
      return task;
    }
    
    public ITaskNodeSkillableSkillAttack GetTaskAttackExecute()
    {
      ITaskNodeSkillableSkillAttack task = Activator.CreateInstance(this.executeAttack.GetType()) as ITaskNodeSkillableSkillAttack;
      task.Setup(this.skill.GetNodeSkillable(), this.skill);
      return task;
    }

    public IActionINodeAttack GetActionAttack()
    {
      IActionINodeAttack action = Activator.CreateInstance(this.actionAttack.GetType()) as IActionINodeAttack;
      // Tells techpriest attacks which equipment slot the skill's data names.
      if ((action as IActionNodeTechpriestAttack) != null) {
        (action as IActionNodeTechpriestAttack).SetSlot(this.skill.GetData().GetEquipmentSlot());
      }
      return action;
    }


    protected override void Initialize()
    {
      // Nothing
    }
  }
}
