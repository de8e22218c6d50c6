/*
 * Describes the choices of a dungeon event dialog as serializable data. Each action builds the
 * task that runs it through GetTaskTrigger, reports a priority and a display type, and can gate
 * itself with a can-execute task that allows it by default. Most rewards and penalties get their
 * amount from the gameplay config, interpolating between a min and a max with the current event
 * reward quality and then scaling by a multiplier, unless an override value is set. GetActions
 * flattens reward factories into the actions they produce. The extension methods read a factory's
 * flags instead. Damage actions pick their targets among the living Mechanicus playables when the
 * task is built, and return null when none fits.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;


namespace Mechanicus.Data.DungeonEvents
{
    /// <summary>
    /// Base of every dialog choice: it holds data only, and nothing runs until a caller asks for a
    /// task with GetTaskTrigger.
    /// </summary>
    [System.Serializable]
    public abstract class DungeonEventDialogAction
    {
        /// <summary>
        /// Category reported by GetActionType: rewards use BONUS, MALUS or DAMAGED, fights FIGHT
        /// and the cinematic end CINEMATIC.
        /// </summary>
        public enum TYPE
        {
            NEUTRAL,
            BONUS,
            MALUS,
            FIGHT,
            DAMAGED,
            CINEMATIC,
        }

        /// <summary>
        /// How much of the map a cartography reward reveals; it is passed unchanged to that
        /// reward's task.
        /// </summary>
        public enum ROOMTILE_REVEAL
        {
            NONE,
            ALL,
            NEIGHBORS
        }

        /// <summary>
        /// Builds a new task on each call; the damage actions below may return null when no unit
        /// qualifies, so callers must handle null.
        /// </summary>
        public abstract ITaskDialogActionTrigger GetTaskTrigger();
        /// <summary>
        /// By default the action may always run; subclasses override this to return a stricter
        /// check.
        /// </summary>
        public virtual ITaskDialogActionCanExecute GetTaskCanExecute()
        {
            return new TaskEventActionCanExecuteTrue();
        }

        /// <summary>
        /// Values used here run from int.MinValue (change dialog) through -10000 (dialog), -100
        /// (cancel, door, fight) and -10 (rewards) up to int.MaxValue (end).
        /// </summary>
        public abstract int GetPriorityLevel();

        public abstract TYPE GetActionType();


        /// <summary>
        /// Replaces each factory with the actions it yields and keeps the order of the list, so
        /// [Cancel, Factory yielding A and B] gives Cancel, A, B. The result is lazy, and the
        /// factory is asked again each time the result is enumerated.
        /// </summary>
        public static IEnumerable<DungeonEventDialogAction> GetActions(IEnumerable<DungeonEventDialogAction> actions)
        {
            foreach (var dialogAction in actions)
            {
                if(dialogAction is DungeonEventDialogActionRewardFactory)
                {
                    // The factory's actions are yielded as they come and not passed through
                    // GetActions again, so nested factories are expanded only one level deep.
                    foreach(var factoryAction in ((DungeonEventDialogActionRewardFactory)dialogAction).GetActions())
                    {
                        yield return factoryAction;
                    }
                } 
                else
                {                              
                    yield return dialogAction;
                }
            }
        }

    }

    /// <summary>
    /// Reward queries that check a factory's flags instead of expanding it into actions.
    /// </summary>
    public static class DungeonEventDialogActionExtensions
    {

        /// <summary>
        /// True for a direct cognition reward of either direction, ADD or SUBSTRACT, or for a
        /// factory flagged to produce one.
        /// </summary>
        public static bool HasCognitionReward(this DungeonEventDialogAction action)
        {
            if(action is Data.DungeonEvents.DungeonEventDialogActionRewardCognitionPoint)
            {
                return true;
            }
            if(action is DungeonEventDialogActionRewardFactory factory)
            {
                if (factory.hasCognition)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True for a direct data reward or for a factory flagged with hasData.
        /// </summary>
        public static bool HasDataReward(this DungeonEventDialogAction action)
        {
            if (action is Data.DungeonEvents.DungeonEventDialogActionRewardData)
            {
                return true;
            }
            if (action is DungeonEventDialogActionRewardFactory factory)
            {
                if (factory.hasData)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Single and group heals both count, whether given directly or through a factory flag.
        /// </summary>
        public static bool HasHealReward(this DungeonEventDialogAction action)
        {
            if (action is Data.DungeonEvents.DungeonEventDialogActionRewardHeal || action is DungeonEventDialogActionRewardHealGroup)
            {
                return true;
            }
            if (action is DungeonEventDialogActionRewardFactory factory)
            {
                if (factory.hasHeal || factory.hasHealGroup)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check for the awakening reduction reward and its factory flag.
        /// </summary>
        public static bool HasReduiceAwakeningReward(this DungeonEventDialogAction action)
        {
            if (action is Data.DungeonEvents.DungeonEventDialogActionRewardReduceAwakening)
            {
                return true;
            }
            if (action is DungeonEventDialogActionRewardFactory factory)
            {
                if (factory.hasReduiceAwakening)
                {
                    return true;
                }
            }
            return false;
        }

    }

    /// <summary>
    /// Cancel choice: NEUTRAL, with the same -100 priority as door and fight.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionCancel : DungeonEventDialogAction
    {
        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionCancel(this);
        }

        public override int GetPriorityLevel()
        {
            return -100;
        }

        public override TYPE GetActionType()
        {
            return TYPE.NEUTRAL;
        }
    }

    [System.Serializable]
    public class DungeonEventDialogActionChangeDialog : DungeonEventDialogAction
    {
        /// <summary>
        /// Id of the dialog to switch to; the task gets the whole action and reads it from there.
        /// </summary>
        public DungeonEventDialog.ID id;

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionChangeDialog(this);
        }

        public override int GetPriorityLevel()
        {
            // Lowest possible priority of all the actions here.
            return int.MinValue;
        }

        public override TYPE GetActionType()
        {
            return TYPE.NEUTRAL;
        }
    }

    [System.Serializable]
    public class DungeonEventDialogActionDialog : DungeonEventDialogAction
    {
        /// <summary>
        /// Odin's Required flags this list in the inspector when it is left unset.
        /// </summary>
        [Required]
        public List<DungeonEventDialogDescription> descriptions;

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionDialog(this);
        }

        public override int GetPriorityLevel()
        {
            return -10000;
        }

        public override TYPE GetActionType()
        {
            // This dialog action reports NEUTRAL as its type.
            return TYPE.NEUTRAL;
        }


    }

    [System.Serializable]
    public class DungeonEventDialogActionDoor : DungeonEventDialogAction
    {

        /// <summary>
        /// Builds the door task from this action, which carries no data of its own.
        /// </summary>
        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionDoor(this);
        }

        public override int GetPriorityLevel()
        {
            return -100;
        }

        public override TYPE GetActionType()
        {
            return TYPE.NEUTRAL;
        }
    }

    [System.Serializable]
    public class DungeonEventDialogActionEnd : DungeonEventDialogAction
    {
        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionEnd(this);
        }

        public override int GetPriorityLevel()
        {
            // Highest possible priority of all the actions here.
            return int.MaxValue;
        }

        public override TYPE GetActionType()
        {
            return TYPE.NEUTRAL;
        }
    }

    /// <summary>
    /// Same as End, but typed CINEMATIC; the task and the priority are inherited.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionEndCinematic : DungeonEventDialogActionEnd
    {
        public override TYPE GetActionType()
        {
            return TYPE.CINEMATIC;
        }
    }



    [System.Serializable]
    public class DungeonEventDialogActionFight : DungeonEventDialogAction
    {
        /// <summary>
        /// The inspector shows template only while this is set.
        /// </summary>
        public bool overrideTemplate;
        [ShowIf("overrideTemplate")]
        public Mechanicus.Dungeon.Data.Level.RoomTemplateData.TEMPLATE template;
        /// <summary>
        /// Actions stored for after a victory; this class only holds them and hands the whole
        /// action to the fight task.
        /// </summary>
        public List<DungeonEventDialogAction> victoryActions = new List<DungeonEventDialogAction>();

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionFight(this);
        }

        public override int GetPriorityLevel()
        {
            return -100;
        }

        public override TYPE GetActionType()
        {
            return TYPE.FIGHT;
        }
    }

    /// <summary>
    /// Shared base of rewards and penalties: a hidden priority field, an amount multiplier and
    /// inspector hooks. Picker and label are hidden, so its fields draw inline.
    /// </summary>
    [System.Serializable]
    [HideReferenceObjectPicker]
    [HideLabel]
    public abstract class DungeonEventDialogActionReward : DungeonEventDialogAction
    {
        /// <summary>
        /// Set by each subclass constructor; the damage actions ignore it and return -10 from their
        /// own override, and a constructor that sets nothing leaves 0.
        /// </summary>
        [SerializeField]
        [HideInInspector]
        protected int priorityLevel;
        /// <summary>
        /// Scales the interpolated amount before rounding, so 1 leaves it unchanged. The inspector
        /// shows it only while ShowMultiplier returns true.
        /// </summary>
        [SerializeField]
        [ShowIf("ShowMultiplier")]
        protected float multiplier = 1;

        /// <summary>
        /// Read from the gameplay config on every access. Mathf.Lerp clamps its t to 0..1, so
        /// values outside that range hit the min or the max.
        /// </summary>
        protected float Quality
        {
            get
            {
                return Config.GameplayConfig.GetEventRewardQuality();
            }
        }

        public override int GetPriorityLevel()
        {
            return priorityLevel;
        }

        /// <summary>
        /// Whether the reward still makes sense in the current state, for example not for a prayer
        /// already unlocked or for a full cognition gauge.
        /// </summary>
        public abstract bool CanReward();

        /// <summary>
        /// Subclasses return false when an override value replaces the amount computed from
        /// quality.
        /// </summary>
        protected virtual bool ShowQuality()
        {
            return true;
        }

        protected virtual bool ShowMultiplier()
        {
            return true;
        }

        /// <summary>
        /// Empty here and in every override shown.
        /// </summary>
        protected virtual void AfterMultiplier()
        {

        }
    }

    /// <summary>
    /// Gives one blueprint: either a fixed asset or a random one picked by weapon and backpack
    /// flags.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionRewardBlueprint : DungeonEventDialogActionReward
    {
        [SerializeField]
        [HideIf("overrideBlueprint")]
        private bool isWeapon;
        [SerializeField]
        [HideIf("overrideBlueprint")]
        private bool isBackpack;
        [SerializeField]
        private bool overrideBlueprint;
        [SerializeField]
        [ShowIf("overrideBlueprint")]
        private Blueprint overridedBlueprint;

        /// <summary>
        /// Rewards use priority -10.
        /// </summary>
        public DungeonEventDialogActionRewardBlueprint()
        {
            priorityLevel = -10;
        }

        protected override bool ShowQuality()
        {
            return !overrideBlueprint;
        }

        /// <summary>
        /// The multiplier is hidden because a blueprint amount is never scaled.
        /// </summary>
        protected override bool ShowMultiplier()
        {
            return false;
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            // The blueprint is chosen when the task is built, so each call may pick a different
            // random blueprint.
            return new TaskEventActionRewardBlueprint(this, GetBlueprint());
        }
        public override TYPE GetActionType()
        {
            return TYPE.BONUS;
        }

        /// <summary>
        /// Uses the blueprint quality of the config, not Quality. The excluded list is passed on
        /// unchanged, and GetTaskTrigger passes none.
        /// </summary>
        private Blueprint GetBlueprint(List<Blueprint> excluded = null)
        {
            if (overrideBlueprint)
            {
                return overridedBlueprint;
            }
            return AssetLibrary.Get<MechanicusLibrary>().GetRandomBlueprint(Config.GameplayConfig.GetBlueprintQuality(), isWeapon, isBackpack, excluded);
        }

        public override bool CanReward()
        {
            return true;
        }
    }

    /// <summary>
    /// Gives a prayer with a progress value to its task.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionRewardCanticle : DungeonEventDialogActionReward
    {
        public Canticles.Canticle canticle;
        /// <summary>
        /// Set only by the two-argument constructor; the parameterless constructor leaves both
        /// progress and priorityLevel at 0.
        /// </summary>
        private readonly int progress;

        public DungeonEventDialogActionRewardCanticle()
        {
        }

        public DungeonEventDialogActionRewardCanticle(Canticles.Canticle canticle, int progress)
        {
            this.canticle = canticle;
            this.progress = progress;
            priorityLevel = -10;
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionRewardCanticle(this, canticle, progress);
        }
        public override TYPE GetActionType()
        {
            return TYPE.BONUS;
        }

        /// <summary>
        /// Offered only while the save does not yet hold this prayer as unlocked.
        /// </summary>
        public override bool CanReward()
        {
            if (SaveManager.Get().dataArk.canticles.IsCanticleUnlocked(canticle))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Reveals map tiles in the way set by roomTileReveal.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionRewardCartography : DungeonEventDialogActionReward
    {
        public DungeonEventDialogAction.ROOMTILE_REVEAL roomTileReveal;

        public DungeonEventDialogActionRewardCartography()
        {
            priorityLevel = -10;
        }

        protected override bool ShowQuality()
        {
            return false;
        }

        protected override bool ShowMultiplier()
        {
            return false;
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionRewardCartography(this, roomTileReveal);
        }
        public override TYPE GetActionType()
        {
            return TYPE.BONUS;
        }

        /// <summary>
        /// True as soon as one room tile is not yet revealed by an event; false when all are, or
        /// when the map has no tiles.
        /// </summary>
        public override bool CanReward()
        {
            foreach(var roomTile in DungeonManager.map.GetRoomTiles())
            {
                if (roomTile.GetRoomTileData().revealEvent == false)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Adds or removes cognition points, either a fixed amount or one derived from quality.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionRewardCognitionPoint : DungeonEventDialogActionReward
    {
        /// <summary>
        /// Picks the min and max range in GetCognition, and the BONUS or MALUS type.
        /// </summary>
        [SerializeField]
        public TaskEventActionReward.TYPE type;
        [SerializeField]
        private bool overrideCognition;
        [SerializeField]
        [ShowIf("overrideCognition")]
        private int overridedCognition;

        public DungeonEventDialogActionRewardCognitionPoint()
        {
            priorityLevel = -10;
        }

        /// <summary>
        /// Fixed amount set from code, so quality and multiplier no longer apply; priority stays
        /// -10.
        /// </summary>
        public DungeonEventDialogActionRewardCognitionPoint(int value, TaskEventActionReward.TYPE type)
        {
            overrideCognition = true;
            overridedCognition = value;
            this.type = type;

            priorityLevel = -10;
        }

        protected override bool ShowQuality()
        {
            return !overrideCognition;
        }

        protected override bool ShowMultiplier()
        {
            return !overrideCognition;
        }

        protected override void AfterMultiplier()
        {

        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionRewardCognitionPoint(this, GetCognition(), type);
        }
        /// <summary>
        /// With min 10, max 30, Quality 0.5 and multiplier 1.5: Lerp gives 20, times 1.5 gives 30.
        /// An override skips the multiplier, and a type other than ADD or SUBSTRACT gives 0.
        /// </summary>
        private int GetCognition()
        {
            if (overrideCognition)
            {
                return overridedCognition;
            }
            if(type == TaskEventActionReward.TYPE.ADD)
            {
                float cognitionAdd = Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventCognitionAddMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventCognitionAddMax, Quality);
                return Mathf.RoundToInt(cognitionAdd * multiplier);
            }
            else if (type == TaskEventActionReward.TYPE.SUBSTRACT)
            {
                float cognitionSubstract = Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventCognitionSubtractMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventCognitionSubtractMax, Quality);
                return Mathf.RoundToInt(cognitionSubstract * multiplier);

            }
            return 0;
        }
        /// <summary>
        /// Only ADD counts as BONUS; every other type, even one that yields 0, reports MALUS.
        /// </summary>
        public override TYPE GetActionType()
        {
            if(type == TaskEventActionReward.TYPE.ADD)
            {
                return TYPE.BONUS;
            } else
            {
                return TYPE.MALUS;
            }
        }

        /// <summary>
        /// An ADD is refused while the gauge is full and a SUBSTRACT while it is empty, so the
        /// change can always apply.
        /// </summary>
        public override bool CanReward()
        {
            if(type == TaskEventActionReward.TYPE.ADD && SearchNodePlayerConstraints.IsCognitionGaugeFull())
            {
                return false;
            }
            if (type == TaskEventActionReward.TYPE.SUBSTRACT && SearchNodePlayerConstraints.IsCognitionGaugeEmpty())
            {
                return false;
            }
            return true;
        }
    }


    /// <summary>
    /// Hurts one random unit, optionally only techpriests or only troops.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionRewardDamage : DungeonEventDialogActionReward
    {

        [SerializeField]
        private bool constrainType;
        [SerializeField]
        [ShowIf("constrainType")]
        private UNIT_TYPE constrainEntityType;
        [SerializeField]
        private bool overrideDamage;
        [SerializeField]
        [ShowIf("overrideDamage")]
        private int overridedDamage;

        protected override bool ShowQuality()
        {
            return !overrideDamage;
        }

        protected override bool ShowMultiplier()
        {
            return !overrideDamage;
        }

        /// <summary>
        /// With min 4, max 12 and Quality 0.25, Lerp gives 6; the multiplier then scales it before
        /// rounding.
        /// </summary>
        private int GetDamage()
        {
            if (overrideDamage)
            {
                return overridedDamage;
            }
            float damage = Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventDamageMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventDamageMax, Quality);
            return Mathf.RoundToInt(damage * multiplier);
        }

        protected override void AfterMultiplier()
        {

        }

        /// <summary>
        /// Fixed at -10; the inherited priorityLevel field is never used.
        /// </summary>
        public override int GetPriorityLevel()
        {
            return -10;
        }

        public override bool CanReward()
        {
            return true;
        }
        /// <summary>
        /// The damage is worked out first because the health filter needs it, and the unit is then
        /// drawn at random when the task is built.
        /// </summary>
        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            int damage = GetDamage();

            List<INodeDestroyable> constained = new List<INodeDestroyable>();
            foreach (INodePlayable playable in DungeonManager.GetAllMechanicusPlayable())
            {
                if (!(playable is INodeDestroyable destroyable))
                {
                    continue;
                }
                if (SearchAllConstraints.Dead(playable))
                {
                    continue;
                }
                // The hit must not kill: with damage 5, a unit at 5 health is skipped and one at 6
                // is kept.
                if (destroyable.GetLife().Get(EntityLife.TYPE.HEALTH) <= damage)
                {
                    continue;
                }
                // Also skips units that fail HasMaxHpHealth, a filter the group damage does not
                // apply.
                if (!SearchINodeDestroyableConstraints.HasMaxHpHealth(destroyable))
                {
                    continue;
                }
                if (constrainType)
                {
                    if (constrainEntityType == UNIT_TYPE.TECHPRIESTS && !playable.IsTechpriest())
                    {
                        continue;
                    }
                    if (constrainEntityType == UNIT_TYPE.TROOPS && !playable.IsTroop())
                    {
                        continue;
                    }
                }

                constained.Add(destroyable);
            }
            if (constained.Count == 0)
            {
                return null;
            }
            // The integer Random.Range excludes its max, so the index stays between 0 and Count -
            // 1.
            int index = UnityEngine.Random.Range(0, constained.Count);
            return new TaskEventActionRewardDamageUnit(this, damage, constained[index]);
        }
        public override TYPE GetActionType()
        {
            return TYPE.DAMAGED;
        }

        private enum UNIT_TYPE
        {
            TECHPRIESTS,
            TROOPS
        }
    }
    /// <summary>
    /// Hurts every unit that qualifies by the same amount.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionRewardDamageGroup : DungeonEventDialogActionReward
    {
        [SerializeField]
        private bool overrideDamage;
        [SerializeField]
        [ShowIf("overrideDamage")]
        private int overridedDamage;

        public DungeonEventDialogActionRewardDamageGroup()
        {
            priorityLevel = -10;
        }

        protected override bool ShowQuality()
        {
            return !overrideDamage;
        }
        protected override bool ShowMultiplier()
        {
            return !overrideDamage;
        }
        protected override void AfterMultiplier()
        {

        }

        private int GetDamage()
        {
            if (overrideDamage)
            {
                return overridedDamage;
            }
            float damage = Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventDamageGroupMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventDamageGroupMax, Quality);
            return Mathf.RoundToInt(damage * multiplier);
        }

        public override int GetPriorityLevel()
        {
            return -10;
        }

        public override bool CanReward()
        {
            return true;
        }
        /// <summary>
        /// Every living damageable unit with more health than the damage is hit, with no type or
        /// max-health filter. Returns null when none qualifies.
        /// </summary>
        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            int damage = GetDamage();

            List<INodeDestroyable> constained = new List<INodeDestroyable>();
            foreach (INodePlayable playable in DungeonManager.GetAllMechanicusPlayable())
            {
                if (!(playable is INodeDestroyable destroyable))
                {
                    continue;
                }
                if (SearchAllConstraints.Dead(playable))
                {
                    continue;
                }
                if (destroyable.GetLife().Get(EntityLife.TYPE.HEALTH) <= damage)
                {
                    continue;
                }
                constained.Add(destroyable);
            }
            if (constained.Count == 0)
            {
                return null;
            }
            return new TaskEventActionRewardDamageGroup(this, constained, damage);
        }
        public override TYPE GetActionType()
        {
            return TYPE.DAMAGED;
        }
    }


    /// <summary>
    /// Gives data with a random spread around quality; the task it builds is the blackstone task.
    /// </summary>
    [System.Serializable]
    public class DungeonEventDialogActionRewardData : DungeonEventDialogActionReward
    {

        [SerializeField]
        private bool overrideData;
        [SerializeField]
        [ShowIf("overrideData")]
        private int overridedData;

        public DungeonEventDialogActionRewardData()
        {
            priorityLevel = -10;
        }

        protected override bool ShowQuality()
        {
            return !overrideData;
        }

        protected override bool ShowMultiplier()
        {
            return !overrideData;
        }

        /// <summary>
        /// With Quality 0.5 and interval 0.2, the roll falls in 0.3..0.7 and is clamped to 0..1. A
        /// roll of 0.4 with min 100 and max 200 gives 140, which is then multiplied and rounded.
        /// </summary>
        private int GetData()
        {
            if (overrideData)
            {
                return overridedData;
            }
            float intervalData = AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardRandomIntervalBlackstone;
            float randomQuality = UnityEngine.Random.Range(Quality - intervalData, Quality + intervalData);
            randomQuality = Mathf.Clamp01(randomQuality);
            float data = Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventBlackstoneMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventBlackstoneMax, randomQuality);
            return Mathf.RoundToInt(data * multiplier);
        }

        /// <summary>
        /// The amount is rolled again on each call, so two tasks built from one action may differ.
        /// </summary>
        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionRewardBlackstone(this, GetData());
        }
        public override TYPE GetActionType()
        {
            return TYPE.BONUS;
        }

        public override bool CanReward()
        {
            return true;
        }
    }
}
