/*
 * Applies the flesh protocols skill, with no target choice, to every active, alive controllable
 * node whose entity type is Kataphron or Servitor. For each match it adds every buff from the
 * skill's buff list, refreshes the node's life, queues a buff VFX and a half-second wait, and
 * counts the node. With no match it shows a no-target error on the user for 1.3 seconds and skips
 * the base execute. In either case the skill-end task runs last.
 */
using System.Collections;

using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillFleshProtocolsExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillFleshProtocolsExecute() { }

        public TaskSkillFleshProtocolsExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            int applied = 0;
            foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActiveAlive())
            {
                // The same node is used as buffable and as destroyable through as-casts.
                INodeBuffable nodeBuffable = nodeControllable as INodeBuffable;
                EntityDataBase.TYPE type = nodeControllable.GetEntity().GetEntityType();

                if (type == EntityDataBase.TYPE.KATAPHRON || type == EntityDataBase.TYPE.SERVITOR)
                {
                    foreach (Buff buff in skill.Get<SkillBehaviourTargetBuffable>().GetBuffs())
                    {
                        yield return Execute(new TaskINodeBuffableAdd(nodeBuffable, buff));
                    }
                    // Life is refreshed only after every buff for this node has been added.
                    yield return Execute(new TaskINodeDestroyableUpdateLife(nodeControllable as INodeDestroyable));
                    AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, nodeControllable.GetCenterPosition(), nodeControllable.GetCenterPosition()));
                    AppendStep(new StepWait(0.5f));
                    // applied counts matching nodes; for example, two Servitors and one Kataphron
                    // give 3, and only 0 takes the error branch.
                    applied++;
                }
            }
            if (applied <= 0)
            {
                AppendStep(new StepHUDINodeTextInfoShow(item, 1.3f)
                .SetLine3(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Error_No_Target), ColorConstant.attackColor));
                AppendStep(new StepWait(1.3f));
            }
            else
            {
                yield return base.Execute();
            }
            // The skill-end task runs on both branches, after either the error text or the base
            // execute.
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
