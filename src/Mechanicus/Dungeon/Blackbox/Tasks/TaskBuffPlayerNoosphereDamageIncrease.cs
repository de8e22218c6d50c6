/*
 * Tasks that apply and undo player buffs on the buffable node they target, grouped in Add/Enter
 * and Remove/Exit pairs over the same buff type. The noosphere pair goes through every buff in
 * GetGeneratedBuffs, the attribute pair uses the modifier from GetAttribute, and the other pairs
 * use the single buff from GetBuff. Every Add or Enter task only queues actions and then stops at
 * yield break. The GetBuff Remove tasks instead start a nested TaskINodeBuffableRemove and wait
 * until it has finished.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using System.Collections;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{

    #region Enter
    /// <summary>
    /// Queues one add action for each buff in GetGeneratedBuffs. If that list is empty, no action
    /// is queued and the task does nothing.
    /// </summary>
    public class TaskBuffPlayerNoosphereDamageIncreaseEnter : TaskBuff<BuffPlayerNoosphereDamageIncrease>
    {
        public override IEnumerator Execute()
        {
            foreach (Buff buffGenerated in buff.GetGeneratedBuffs())
            {
                this.AddAction(new ActionINodeBuffableAdd(nodeBuffable, buffGenerated));
            }
            yield break;
        }
    }
    #endregion

    #region Exit
    /// <summary>
    /// Mirrors the Enter task by queuing one remove action for each buff in GetGeneratedBuffs. It
    /// removes whatever that call returns at exit time, so removal matches the earlier adds only if
    /// the list has not changed.
    /// </summary>
    public class TaskBuffPlayerNoosphereDamageIncreaseExit : TaskBuff<BuffPlayerNoosphereDamageIncrease>
    {
        public override IEnumerator Execute()
        {
            foreach (Buff buffGenerated in buff.GetGeneratedBuffs())
            {
                this.AddAction(new ActionINodeBuffableRemove(nodeBuffable, buffGenerated));
            }
            // The yield break makes Execute a coroutine that ends on its first step, after the
            // actions above are queued.
            yield break;
        }
    }
    #endregion
}

#region Attribute
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Generic over any player buff that also implements IBuffPlayerAttributeModifier, so one class
    /// serves every attribute-modifier buff. It adds the modifier from GetAttribute to the node.
    /// </summary>
    public class TaskBuffPlayerAttributeModifierAdd<T> : TaskBuff<T> where T : Data.Buffs.BuffPlayer, IBuffPlayerAttributeModifier
    {
        public override IEnumerator Execute()
        {
            this.AddAction(new ActionIAttributableAddModifier(nodeBuffable, buff.GetAttribute()));
            yield break;
        }
    }
}
#endregion

#region Attribute
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Counterpart of the Add task. It removes the modifier that GetAttribute returns at removal
    /// time.
    /// </summary>
    public class TaskBuffPlayerAttributeModifierRemove<T> : TaskBuff<T> where T : Data.Buffs.BuffPlayer, IBuffPlayerAttributeModifier
    {
        public override IEnumerator Execute()
        {
            this.AddAction(new ActionIAttributableRemoveModifier(nodeBuffable, buff.GetAttribute()));
            yield break;
        }
    }
}
#endregion

#region Benediction Of The Omniscience: update damege energetic
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Queues an add action for the single buff that GetBuff returns.
    /// </summary>
    public class TaskBuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergeticAdd : TaskBuff<Data.Buffs.BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic>
    {
        public override IEnumerator Execute()
        {
            this.AddAction(new ActionINodeBuffableAdd(nodeBuffable, buff.GetBuff()));
            yield break;
        }
    }
}

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Runs the removal as a child task rather than a queued action.
    /// </summary>
    public class TaskBuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergeticRemove : TaskBuff<Data.Buffs.BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic>
    {
        public override IEnumerator Execute()
        {
            // Yielding the nested Execute keeps this task open until the removal task has
            // finished.
            yield return this.Execute(new TaskINodeBuffableRemove(nodeBuffable, buff.GetBuff()));
        }
    }
}
#endregion

#region Chant Of The Craft: update damage physical
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Same shape as the other single-buff Add tasks: it queues an add action for GetBuff.
    /// </summary>
    public class TaskBuffPlayerCantOfTheCraftUpdateDamagePhysicalAdd : TaskBuff<Data.Buffs.BuffPlayerCantOfTheCraftUpdateDamagePhysical>
    {
        public override IEnumerator Execute()
        {
            this.AddAction(new ActionINodeBuffableAdd(nodeBuffable, buff.GetBuff()));
            yield break;
        }
    }
}

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Removes the buff from GetBuff through a nested TaskINodeBuffableRemove and waits for it to
    /// end.
    /// </summary>
    public class TaskBuffPlayerCantOfTheCraftUpdateDamagePhysicalRemove : TaskBuff<Data.Buffs.BuffPlayerCantOfTheCraftUpdateDamagePhysical>
    {
        public override IEnumerator Execute()
        {
            yield return this.Execute(new TaskINodeBuffableRemove(nodeBuffable, buff.GetBuff()));
        }
    }
}
#endregion

#region Chant Of The Remorseless Fist: break physical armor attack
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Queues an add action for the buff that GetBuff returns.
    /// </summary>
    public class TaskBuffPlayerChantOfTheRemorslessFistBreakPhysicalArmorAdd : TaskBuff<Data.Buffs.BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor>
    {
        public override IEnumerator Execute()
        {
            this.AddAction(new ActionINodeBuffableAdd(nodeBuffable, buff.GetBuff()));
            yield break;
        }
    }
}

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Undoes the Add task by running a nested TaskINodeBuffableRemove on the same GetBuff value.
    /// </summary>
    public class TaskBuffPlayerChantOfTheRemorslessFistBreakPhysicalArmorRemove : TaskBuff<Data.Buffs.BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor>
    {
        public override IEnumerator Execute()
        {
            yield return this.Execute(new TaskINodeBuffableRemove(nodeBuffable, buff.GetBuff()));
        }
    }
}
#endregion
#region Incantation Of The Iron Soul: update damage
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Queues an add action for GetBuff, which is the same pattern as the other Add tasks here.
    /// </summary>
    public class TaskBuffPlayerIncantationOfTheIronSoulUpdateDamageAdd : TaskBuff<Data.Buffs.BuffPlayerIncantationOfTheIronSoulUpdateDamage>
    {
        public override IEnumerator Execute()
        {
            this.AddAction(new ActionINodeBuffableAdd(nodeBuffable, buff.GetBuff()));
            yield break;
        }
    }
}

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Removal runs as a nested task that this one waits on.
    /// </summary>
    public class TaskBuffPlayerIncantationOfTheIronSoulUpdateDamageRemove : TaskBuff<Data.Buffs.BuffPlayerIncantationOfTheIronSoulUpdateDamage>
    {
        public override IEnumerator Execute()
        {
            yield return this.Execute(new TaskINodeBuffableRemove(nodeBuffable, buff.GetBuff()));
        }
    }
}
#endregion

#region Litany Of The Electromancer: ignore aromor
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Queues an add action for the buff that GetBuff returns.
    /// </summary>
    public class TaskBuffPlayerLitanyOfTheElectromancerIgnoreArmorAdd : TaskBuff<Data.Buffs.BuffPlayerLitanyOfTheElectromancerIgnoreArmor>
    {
        public override IEnumerator Execute()
        {
            this.AddAction(new ActionINodeBuffableAdd(nodeBuffable, buff.GetBuff()));
            yield break;
        }
    }
}

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// Runs a nested TaskINodeBuffableRemove for GetBuff and waits until it completes.
    /// </summary>
    public class TaskBuffPlayerLitanyOfTheElectromancerIgnoreArmorRemove : TaskBuff<Data.Buffs.BuffPlayerLitanyOfTheElectromancerIgnoreArmor>
    {
        public override IEnumerator Execute()
        {
            yield return this.Execute(new TaskINodeBuffableRemove(nodeBuffable, buff.GetBuff()));
        }
    }
}
#endregion
