/*
 * Plays the explosion of a movable fireball skill node as a coroutine. It gathers targets with the
 * skill's default target search, then kills the fireball itself with a forced kill task. Next it
 * plays the explosion effect at the node's centre and handles each target in search order. Targets
 * that are already dead are disintegrated; the rest take a special basic-attack hit. The timeline
 * is drained before the effect plays and again at the end.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillNodeCtanFireballMoveableExplode : TaskINodeSkillableSkillExecute
    {
        #region Constructors

        public TaskSkillNodeCtanFireballMoveableExplode()
        {
        }

        public TaskSkillNodeCtanFireballMoveableExplode(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable,
            skill)
        {
        }

        #endregion

        #region Public methods

        public override IEnumerator Execute()
        {
            // The base skill execution runs to completion before any of this node's own steps are
            // queued.
            yield return base.Execute();

            // Null when item is not an INodeDestroyable.
            var nodeDestroyable = item as INodeDestroyable;

            var bTarget = skill.Get<SkillBehaviourTarget>();
            // The search runs before the self-kill; its target list is read later in the loop.
            var search = new TargetDestroyableSearch(item, bTarget.GetDefaultInfo());
            search.SearchTarget();

            // Add autodamage
            var targetInfo = new TargetDestroyableInfo(item, nodeDestroyable);
            {
                var overrideDamages = new List<IHitInfoDamage>();

                // Both values are int.MaxValue, so the health damage to the fireball itself is the
                // largest an int allows.
                overrideDamages.Add(new HitInfoDamage(int.MaxValue, int.MaxValue,
                    DamageConstant.DAMAGE_TYPE.HEALTH));
                targetInfo.OverrideDamages(overrideDamages);
            }

            var autoDestroy = new HitInfoFlatDamage(targetInfo);

            // Queued before the kill task runs.
            AppendStep(new StepNodeTriggerEvent(item.Get(), NodeConfig.EVENT.Death_End));
            {
                var task = new TaskINodeSkillableKill(DungeonManager.GetMechanicus(), autoDestroy);
                task.SetForceSkill();

                yield return Execute(task);
            }

            // Lets every queued step finish before the explosion effect is queued.
            yield return WaitUntilTimelineEmpty.Default;

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().ctanFireballMoveableExplode,
                item.GetCenterPosition()));

            for (int i = 0; i < search.GetTargets().Count; i++)
            {
                var target = search.GetTargets()[i];
                // Index 0 gets layer 0, index 1 gets layer 1, and so on, giving each target its
                // own layer.
                var layer = TimelineConfig.GetCharacterLayer(i);

                if (SearchAllConstraints.Dead(target.GetTarget()))
                {
                    yield return Execute(new TaskINodeDestroyableDisintegrate(target.GetTarget(),
                        item).SetStepLayer(layer));
                }
                else
                {
                    var hitInfoBasicAttack = new HitInfoBasicAttack(target, TaskConfig.TASK_ATTACK_TYPE.SPECIAL);
                    yield return Execute(new TaskINodeSkillableHitFactory(target.GetTarget(), item, hitInfoBasicAttack,
                        skill,
                        NodeConfig.EVENT.None, null, NodeConfig.EVENT.None).SetDisableDialog(true).SetStepLayer(layer));

                    // Waits for this target's layer to finish before the next target is handled.
                    AppendStep(new StepWaitLastStepLayer(layer));
                }
            }

            // The task ends only after all target steps have played.
            yield return WaitUntilTimelineEmpty.Default;
        }

        #endregion
    }
}
