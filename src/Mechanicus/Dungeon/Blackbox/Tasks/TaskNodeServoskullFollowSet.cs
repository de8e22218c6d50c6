/*
 * Makes a servoskull follow a node and moves the owner's servoskull bonuses from the old followed
 * node to the new one. Execute compares the current follow target with the requested one. When
 * they differ, Unfollow first strips the bonuses from the current target. Then the set-follow
 * action is queued, and an optional caller coroutine runs. Finally Follow applies the bonuses.
 * Unfollow runs before the set-follow action is queued and Follow runs after it; both look up
 * components on item.data.Follow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Entities;
using System;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeServoskullFollowSet : TaskItem<NodeServoskull>
    {
        /// <summary>
        /// The same node as item, held as INodeHacker so GetINodeControllable can supply the
        /// attack's source.
        /// </summary>
        INodeHacker servoskull;

        /// <summary>
        /// The node to follow. If it equals the current one, no bonuses are moved.
        /// </summary>
        Node follow;

        /// <summary>
        /// Optional coroutine that runs between setting the follow and applying the bonuses. Null
        /// skips it.
        /// </summary>
        Func<IEnumerator> customBehaviour;

        public TaskNodeServoskullFollowSet(NodeServoskull node, Node follow, Func<IEnumerator> customBehaviour = null) : base(node)
        {
            this.follow = follow;
            this.servoskull = node;
            this.customBehaviour = customBehaviour;
        }

        public override IEnumerator Execute()
        {
            // Re-targeting the same node only queues the follow action again. Its modifiers are
            // not removed and re-added.
            var sameNode = item.data.Follow == follow;
            if (!sameNode)
            {
                yield return Unfollow();
            }

            // Queued even when the target is unchanged, with a position index computed for the new
            // target.
            AddAction(new ActionNodeServoskullSetFollow(item, follow, SearchNodeServoskullConstraints.GetNextIndexPosition(follow)));
            if (customBehaviour != null)
            {
                yield return customBehaviour();
            }

            if (!sameNode)
            {
                yield return Follow();
            }
        }

        /// <summary>
        /// Removes from the current followed node the modifiers and buffs that Follow adds: troop
        /// damage, movement and critical for troops, the Tp damage modifier for non-troops, and the
        /// two repair armor buffs. Nothing is done when no node is followed. The attack buff has
        /// nothing to undo, because it only deals damage.
        /// </summary>
        IEnumerator Unfollow()
        {
            if (item.data.Follow == null)
            {
                yield break;
            }
            Debug.Log("Unfollow " + item.data.Follow.gameObject.name);

            var attributable = item.data.Follow.GetComponent<IAttributable>();
            var nodeControllable = item.data.Follow.GetComponent<INodeControllable>();
            var nodeBuffable = item.data.Follow.GetComponent<INodeBuffable>();

            // Buffs are read from the servoskull's owner at the moment of removal, so the current
            // buff set decides what is removed.
            var buffTroop = item.data.Owner.data.buffs.Get<BuffServoskullTroopBuff>();
            if (buffTroop != null && nodeControllable != null)
            {
                var entity = nodeControllable.GetEntity() as IEntityMechanicus;
                if (entity != null && entity.IsTroop())
                {
                    AddAction(new ActionIAttributableRemoveModifier(attributable, buffTroop.GetAttributeDamage()));
                    AddAction(new ActionIAttributableRemoveModifier(attributable, buffTroop.GetAttributeMovement()));
                    AddAction(new ActionIAttributableRemoveModifier(attributable, buffTroop.GetAttributeCritical()));
                }
            }

            var buffTp = item.data.Owner.data.buffs.Get<BuffServoskullTpBuff>();
            if (buffTp != null && nodeControllable != null)
            {
                var entity = nodeControllable.GetEntity() as IEntityMechanicus;
                if (entity != null && !entity.IsTroop())
                {
                    AddAction(new ActionIAttributableRemoveModifier(attributable, buffTp.GetAttributeDamage()));
                }
            }

            var buffRepair = item.data.Owner.data.buffs.Get<BuffServoskullRepair>();
            if (buffRepair != null && nodeControllable != null && nodeBuffable != null)
            {
                var entity = nodeControllable.GetEntity() as IEntityMechanicus;
                if (entity != null)
                {
                    yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, buffRepair.GetBuffArmorPhysic()));
                    yield return Execute(new TaskINodeBuffableRemove(nodeBuffable, buffRepair.GetBuffArmorEnergetic()));
                }
            }
        }

        /// <summary>
        /// Applies the owner's servoskull buffs to the newly followed node. It returns at once if
        /// no node is followed.
        /// </summary>
        IEnumerator Follow()
        {
            if (item.data.Follow == null)
            {
                yield break;
            }
            Debug.Log("Follow " + item.data.Follow.gameObject.name);

            // Set by any branch that applies something, so the scan sound and buff VFX play once
            // at the end rather than once per buff.
            var buffAdded = false;

            var attributable = item.data.Follow.GetComponent<IAttributable>();
            var nodeControllable = item.data.Follow.GetComponent<INodeControllable>();
            var nodeBuffable = item.data.Follow.GetComponent<INodeBuffable>();

            var buffAttack = item.data.Owner.data.buffs.Get<BuffServoskullAttack>();
            if (buffAttack != null)
            {
                // The attack buff hits only Necron-faction destroyables. The target is taken from
                // the follow field, not from item.data.Follow.
                var nodeDestroyable = follow.GetComponent<INodeDestroyable>();
                if (nodeDestroyable != null && nodeDestroyable.GetPlayer().Faction.type == Mechanicus.Dungeon.Entities.Faction.TYPE.NECRON)
                {
                    AppendStep(new Timelines.StepFmodEventPlayOneShotAttached("event:/SFX/Character/Servoskull_fight/M_sfx_Servoskull_Scanne", item.gameObject));
                    // A target already counted dead is disintegrated with the servoskull as
                    // source, followed by a one-second wait. A living target takes a flat hit
                    // instead.
                    if (SearchAllConstraints.Dead(nodeDestroyable))
                    {
                        yield return Execute(new TaskINodeDestroyableDisintegrate(nodeDestroyable, item));
                        AppendStep(new Timelines.StepWait(1f));
                    }
                    else
                    {
                        var targetDestroyableInfo = new TargetDestroyableInfo(servoskull.GetINodeControllable(), nodeDestroyable);
                        // The damage becomes a single HEALTH entry with both amounts set to the
                        // buff's GetNbDamage value.
                        targetDestroyableInfo.OverrideDamages(new List<Helpers.IHitInfoDamage>{
                            new HitInfoDamage(buffAttack.GetNbDamage(), buffAttack.GetNbDamage(), Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE.HEALTH)
                        });
                        var hit = new HitInfoFlatDamage(targetDestroyableInfo);
                        // The servoskull is passed as both node arguments, with
                        // NodeConfig.EVENT.None for both event arguments.
                        yield return Execute(new TaskINodeSkillableHitFactory(item, item, hit, null, NodeConfig.EVENT.None, null, NodeConfig.EVENT.None));
                    }
                }
            }

            // Troops get damage, movement and critical modifiers, while non-troops get the Tp
            // damage modifier. The opposite IsTroop checks mean no entity receives both sets.
            var buffTroop = item.data.Owner.data.buffs.Get<BuffServoskullTroopBuff>();
            if (buffTroop != null && nodeControllable != null)
            {
                var entity = nodeControllable.GetEntity() as IEntityMechanicus;
                if (entity != null && entity.IsTroop())
                {
                    buffAdded = true;
                    AddAction(new ActionIAttributableAddModifier(attributable, buffTroop.GetAttributeDamage()));
                    AddAction(new ActionIAttributableAddModifier(attributable, buffTroop.GetAttributeMovement()));
                    AddAction(new ActionIAttributableAddModifier(attributable, buffTroop.GetAttributeCritical()));
                }
            }

            var buffTp = item.data.Owner.data.buffs.Get<BuffServoskullTpBuff>();
            if (buffTp != null && nodeControllable != null)
            {
                var entity = nodeControllable.GetEntity() as IEntityMechanicus;
                if (entity != null && !entity.IsTroop())
                {
                    buffAdded = true;
                    AddAction(new ActionIAttributableAddModifier(attributable, buffTp.GetAttributeDamage()));
                }
            }

            var buffRepair = item.data.Owner.data.buffs.Get<BuffServoskullRepair>();
            if (buffRepair != null && nodeControllable != null && nodeBuffable != null)
            {
                var entity = nodeControllable.GetEntity() as IEntityMechanicus;
                // Repair armor buffs go only to non-troop entities. They are added as nested
                // tasks, one for physical armor and one for energetic armor.
                if (entity != null && !entity.IsTroop())
                {
                    buffAdded = true;
                    yield return Execute(new TaskINodeBuffableAdd(nodeBuffable, buffRepair.GetBuffArmorPhysic()));
                    yield return Execute(new TaskINodeBuffableAdd(nodeBuffable, buffRepair.GetBuffArmorEnergetic()));
                }
            }

            // Plays one scan sound and one generic buff VFX at the target's center, and only if
            // something was applied.
            if (buffAdded && nodeControllable != null)
            {
                AppendStep(new Timelines.StepFmodEventPlayOneShotAttached("event:/SFX/Character/Servoskull_fight/M_sfx_Servoskull_Scanne", item.gameObject));
                AppendStep(new Timelines.StepVFXPlay<Vfxs.VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.VFXLibrary>().genericBuffAdded, nodeControllable.GetCenterPosition()));
            }
        }
    }
}
