/*
 * Heals a single living Mechanicus unit. CanReward checks that at least one living, destroyable
 * playable is below max health, optionally limited to techpriests or troops. GetTaskTrigger builds
 * the same candidate set, picks the candidate with the lowest current health, and passes it with
 * GetHeal's amount to a TaskEventActionRewardHealUnit. The amount is either a fixed override or a
 * config range interpolated by Quality and scaled by multiplier.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Data.DungeonEvents
{
    [Serializable]
    public class DungeonEventDialogActionRewardHeal : DungeonEventDialogActionReward
    {
        /// <summary>
        /// When set, only units that match constrainEntityType are candidates, in both CanReward
        /// and the first pass of GetTaskTrigger.
        /// </summary>
        [SerializeField]
        private bool constrainType;

        [ShowIf("constrainType", true)]
        [SerializeField]
        private UNIT_TYPE constrainEntityType;

        /// <summary>
        /// When set, GetHeal returns overridedHeal as it is and ignores Quality, multiplier and the
        /// config range.
        /// </summary>
        [SerializeField]        
        private bool overrideHeal;

        [ShowIf("overrideHeal", true)]
        [SerializeField]
        private int overridedHeal;

        /// <summary>
        /// These return false while overrideHeal is on, because GetHeal then never reads Quality or
        /// multiplier.
        /// </summary>
        protected override bool ShowQuality()
        {
            return !overrideHeal;
        }

        protected override bool ShowMultiplier()
        {
            return !overrideHeal;
        }

        protected override void AfterMultiplier()
        {
        }

        public override int GetPriorityLevel()
        {
            return -10;
        }

        /// <summary>
        /// Example: with rewardEventHealMin 10, rewardEventHealMax 30, Quality 0.5 and multiplier
        /// 1.5, Lerp gives 20 and the result is RoundToInt(30) = 30. Mathf.Lerp clamps Quality to
        /// the range 0 to 1, but the multiplier is applied afterwards and is not clamped.
        /// </summary>
        private int GetHeal()
        {
            if (overrideHeal)
            {
                return overridedHeal;
            }
            float f = (float)Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventHealMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventHealMax, Quality);
            return Mathf.RoundToInt((float)((float)f * multiplier));
        }

        /// <summary>
        /// Returns true as soon as one candidate is found: a destroyable, living playable that
        /// passes the type constraint and is below max health. GetTaskTrigger uses the same filters
        /// in a different order, so both agree on whether any candidate exists.
        /// </summary>
        public override bool CanReward()
        {
            foreach (INodePlayable playable in DungeonManager.GetAllMechanicusPlayable())
            {
                if (!(playable is INodeDestroyable))
                {
                    continue;
                }
                if (SearchAllConstraints.Dead(playable))
                {
                    continue;
                }
                if (constrainType)
                {
                    if (constrainEntityType == UNIT_TYPE.TECHPRIESTS)
                    {
                        if (!playable.IsTechpriest())
                        {
                            continue;
                        }
                    }
                    if (constrainEntityType == UNIT_TYPE.TROOPS)
                    {
                        if (!playable.IsTroop())
                        {
                            continue;
                        }
                    }
                }
                if (!SearchINodeDestroyableConstraints.HasMaxHpHealth((INodeDestroyable)playable))
                {
                    return true;
                }
            }
            return false;
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            // The first pass collects living, destroyable playables that are below max health and
            // pass the type constraint.
            List<INodeDestroyable> listCanHeal = new List<INodeDestroyable>();
            foreach (INodePlayable playable in DungeonManager.GetAllMechanicusPlayable())
            {
                if (!(playable is INodeDestroyable))
                {
                    continue;
                }
                if (SearchAllConstraints.Dead(playable))
                {
                    continue;
                }
                if (SearchINodeDestroyableConstraints.HasMaxHpHealth((INodeDestroyable)playable))
                {
                    continue;
                }
                if (constrainType)
                {
                    if (constrainEntityType == UNIT_TYPE.TECHPRIESTS)
                    {
                        if (!playable.IsTechpriest())
                        {
                            continue;
                        }
                    }
                    if (constrainEntityType == UNIT_TYPE.TROOPS)
                    {
                        if (!playable.IsTroop())
                        {
                            continue;
                        }
                    }
                }
                listCanHeal.Add((INodeDestroyable)playable);
            }
            // If nothing qualifies, this falls back to every destroyable playable, including dead,
            // full-health and type-excluded units. The as-cast followed by RemoveAll drops the
            // playables that are not INodeDestroyable.
            if (listCanHeal.Count <= 0)
            {
                listCanHeal = DungeonManager.GetAllMechanicusPlayable().ToList().ConvertAll(d => d as INodeDestroyable);
                listCanHeal.RemoveAll(d => d == null);
            }
            // The lowest current health wins; a tie goes to the lower max health, and a full tie
            // is a coin flip. For example, between 5/20 and 5/10 the 5/10 unit is chosen. Each tie
            // is settled by one flip against the running choice, so with three fully tied units
            // the last one wins half the time and each of the first two a quarter. With no
            // destroyable playables at all, choosen stays null.
            INodeDestroyable choosen = null;
            foreach (INodeDestroyable canHeal in listCanHeal)
            {
                if (choosen == null)
                {
                    choosen = canHeal;
                    continue;
                }
                if (canHeal.GetLife().Get(EntityLife.TYPE.HEALTH) < choosen.GetLife().Get(EntityLife.TYPE.HEALTH))
                {
                    choosen = canHeal;
                    continue;
                }
                if (canHeal.GetLife().Get(EntityLife.TYPE.HEALTH) == choosen.GetLife().Get(EntityLife.TYPE.HEALTH))
                {
                    if (canHeal.GetLife().GetMax(EntityLife.TYPE.HEALTH) < choosen.GetLife().GetMax(EntityLife.TYPE.HEALTH))
                    {
                        choosen = canHeal;
                        continue;
                    }
                    if (canHeal.GetLife().GetMax(EntityLife.TYPE.HEALTH) == choosen.GetLife().GetMax(EntityLife.TYPE.HEALTH))
                    {
                        // Random.Range with int bounds excludes the maximum, so it returns 0 or 1:
                        // 0 switches to canHeal and 1 keeps choosen.
                        choosen = UnityEngine.Random.Range(0, 2) != 0 ? choosen : canHeal;
                    }
                }
            }
            return new TaskEventActionRewardHealUnit(this, choosen, GetHeal());
        }

        public override TYPE GetActionType()
        {
            return DungeonEventDialogAction.TYPE.BONUS;
        }

        private enum UNIT_TYPE
        {
            TECHPRIESTS,
            TROOPS
        }
    }
}
