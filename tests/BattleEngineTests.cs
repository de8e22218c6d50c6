/*
 * Exercises the battle engine directly, without loading a scene. Each test calls NewTimeline,
 * directly or through Sides, to reset the game and install a fresh Timeline as
 * BlackboxManager.timeline. It then queues steps or runs tasks, and Frames plays whole frames: the
 * host advances a quarter second, then the timeline and an optional BlackboxRoutine are updated.
 * Sides and Vanguard build two hostile factions and a unit with a given health and armour. Run
 * starts a task in a new routine. The assertions read the log list, the step counts left on the
 * timeline and the unit's life.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using static Mechanicus.Dungeon.Entities.Faction;
using static Mechanicus.Dungeon.Timelines.TimelineConfig;

/// <summary>The battle engine: timelines of steps, the blackbox routine running tasks, and the rules their actions apply to a unit's life.</summary>
public class BattleEngineTests
{
    /// <summary>
    /// Holds the entries in the order the steps and tasks added them. xUnit builds a new instance
    /// of the class for each test, so every test starts with an empty list.
    /// </summary>
    readonly List<string> log = new List<string>();

    /// <summary>
    /// Call this before anything is queued. Game.Reset clears the world, then a new Timeline
    /// becomes BlackboxManager.timeline, which Frames updates and which tasks' steps land on;
    /// callers that ignore the return value read it from there.
    /// </summary>
    static Timeline NewTimeline()
    {
        Game.Reset();
        return BlackboxManager.timeline = new Timeline();
    }

    // A frame as BlackboxManager.Update runs it: the timeline on the frame's delta time, then the blackbox routine.
    static void Frames(int frames, BlackboxRoutine routine = null)
    {
        for (int i = 0; i < frames; i++)
        {
            // Each frame is a fixed quarter second, so a 0.5 s wait ends in the second frame and a
            // 1 s wait in the fourth.
            Host.Step(0.25f);
            // Read after Host.Step, so the timeline gets the delta of the frame just stepped.
            BlackboxManager.timeline.Update(Time.deltaTime);
            // The routine updates after the timeline, so a task waiting for the timeline resumes
            // in the same frame that the timeline empties.
            routine?.Update();
        }
    }

    /// <summary>
    /// A Note logs its entry when the timeline runs it, so the log shows the order in which the
    /// steps ran.
    /// </summary>
    Step Note(string entry) => new StepCallback(() => log.Add(entry));

    [Fact]
    public void A_sub_layer_runs_its_steps_in_order_and_a_wait_holds_the_next_for_its_duration()
    {
        var timeline = NewTimeline();
        timeline.Append(Note("a"));
        timeline.Append(new StepWait(0.5f));
        timeline.Append(Note("b"));

        // In frame one "a" runs and the wait gets 0.25 of its 0.5 s, so the wait and "b" are left:
        // 2 steps.
        Frames(1);
        Assert.Equal(new[] { "a" }, log);
        Assert.Equal(2, timeline.GetLayer(LAYER.DEFAULT).GetNbSteps(SUB_LAYER.DEFAULT));
        // Frame two brings the wait to 0.5 s; it ends and "b" runs in that same frame, emptying
        // the sub layer.
        Frames(1);
        Assert.Equal(new[] { "a", "b" }, log);
        Assert.Equal(0, timeline.GetLayer(LAYER.DEFAULT).GetNbSteps(SUB_LAYER.DEFAULT));
    }

    [Fact]
    public void A_wait_holds_only_its_own_sub_layer_other_layers_and_sub_layers_run_beside_it()
    {
        var timeline = NewTimeline();
        timeline.Append(new StepWait(1f));
        timeline.Append(Note("held"));
        timeline.Append(Note("sub layer"), LAYER.DEFAULT, SUB_LAYER.SUB_LAYER_1);
        timeline.Append(Note("character"), GetCharacterLayer(0));

        // In frame one the 1 s wait blocks "held", but sub layer 1 of the default layer and
        // character layer 0 both run their notes.
        Frames(1);
        Assert.Equal(new[] { "sub layer", "character" }, log);
        // Four frames in all make 1 s, the wait's length, so "held" has run and is the last entry.
        Frames(3);
        Assert.Equal("held", log[^1]);
    }

    [Fact]
    public void A_step_that_throws_stays_at_the_head_and_runs_again_next_frame_before_the_steps_behind_it()
    {
        var timeline = NewTimeline();
        int tries = 0;
        // The first call throws before logging anything; the second call logs "retried".
        timeline.Append(new StepCallback(() => { if (++tries == 1) throw new System.InvalidOperationException("first try"); log.Add("retried"); }));
        timeline.Append(Note("after"));

        // The throw leaves the step at the head, so "after" does not run in this frame either.
        Frames(1);
        Assert.Empty(log);
        // The retry succeeds and "after" follows it in the same frame.
        Frames(1);
        Assert.Equal(new[] { "retried", "after" }, log);
    }

    // A task as the game writes one: it queues a wait on the timeline, waits for the timeline to empty, then goes on.
    class TaskWaitTimeline : Task
    {
        readonly List<string> log;
        public TaskWaitTimeline(List<string> log) { this.log = log; }

        /// <summary>
        /// Runs until the yield: it queues the 0.5 s wait, then the routine holds the task until
        /// the timeline is empty, which takes two frames of Frames.
        /// </summary>
        public override IEnumerator Execute()
        {
            AppendStep(new StepWait(0.5f));
            yield return WaitUntilTimelineEmpty.Default;
            log.Add("went on");
        }
    }

    /// <summary>
    /// Marked with ITaskInstant; the test below expects it to run to its end inside StartRoutine
    /// without replacing the current task.
    /// </summary>
    class TaskInstantNote : Task, ITaskInstant
    {
        readonly List<string> log;
        public TaskInstantNote(List<string> log) { this.log = log; }

        public override IEnumerator Execute()
        {
            log.Add("instant");
            yield break;
        }
    }

    [Fact]
    public void A_task_waits_for_the_timeline_to_empty_while_an_instant_task_runs_at_once_and_leaves_it_current()
    {
        NewTimeline();
        var routine = new BlackboxRoutine();
        var waiting = new TaskWaitTimeline(log);
        // StartRoutine runs the task up to its yield, so nothing is logged yet.
        routine.StartRoutine(BlackboxManager.Execute(waiting, this));
        Assert.Empty(log);

        routine.StartRoutine(BlackboxManager.Execute(new TaskInstantNote(log), this));
        Assert.Equal(new[] { "instant" }, log);
        // The waiting task stays current even though the instant task ran after it had started.
        Assert.Same(waiting, BlackboxManager.GetCurrentTask());

        // Frame one leaves 0.25 s of the wait, so the task is still held.
        Frames(1, routine);
        Assert.Equal(new[] { "instant" }, log);
        // Frame two empties the timeline, and the routine's update after it lets the task finish;
        // the routine's list is then empty.
        Frames(1, routine);
        Assert.Equal(new[] { "instant", "went on" }, log);
        Assert.Empty(routine.routines);
    }

    // A side as the dungeon holds it: its Player asset, and a NodePlayer listed in DungeonManager.players.
    static Player Side(Faction faction)
    {
        // The Player asset is named after its faction, which Blank.Set gives it before the asset
        // wakes.
        var player = Host.Asset<Player>(faction.name, p => Blank.Set(p, "faction", faction));
        var node = new GameObject(faction.name).AddComponent<NodePlayer>();
        node.data.player = player;
        // Sides clears this list before adding both sides.
        DungeonManager.players.Add(node);
        return player;
    }

    static (Player us, Player them) Sides()
    {
        // Resets the game and installs a fresh timeline; Search and the players list are cleared
        // as well, so no units or sides from earlier tests remain.
        NewTimeline();
        Search.Clear();
        DungeonManager.players.Clear();
        var mechanicus = Host.Asset<Faction>("mechanicus", f => f.type = TYPE.MECHANICUS);
        var necron = Host.Asset<Faction>("necron", f => f.type = TYPE.NECRON);
        // Each faction is SAME to itself and HOSTILE to the other, so units of the two sides are
        // enemies.
        mechanicus.relations = new[] { new FactionRelation { otherFaction = mechanicus, relation = RELATION_TYPE.SAME }, new FactionRelation { otherFaction = necron, relation = RELATION_TYPE.HOSTILE } };
        necron.relations = new[] { new FactionRelation { otherFaction = necron, relation = RELATION_TYPE.SAME }, new FactionRelation { otherFaction = mechanicus, relation = RELATION_TYPE.HOSTILE } };
        // Returned as (mechanicus, necron), in that order.
        return (Side(mechanicus), Side(necron));
    }

    // A vanguard as the spawner leaves it: set up from its entity data, then initialized (listed, attributes, life).
    static NodeSkitariiVanguard Vanguard(Player player, int hp, int armour = 0)
    {
        // The renderer and Node are added before NodeSkitariiVanguard.
        var go = new GameObject("vanguard");
        go.AddComponent<NodeRenderer3D>();
        go.AddComponent<Node>();
        var node = go.AddComponent<NodeSkitariiVanguard>();
        Blank.Set(node, "player", player);
        // The life gets hp and armour both in its constructor and in its hp and armorPhysical
        // fields. The heal test expects healing to stop at hp, so hp serves as both the current
        // and the top health here.
        var life = new EntityLife(hp, 0, armour);
        Blank.Set(life, "hp", hp);
        Blank.Set(life, "armorPhysical", armour);
        // Setup receives the entity along with its data asset. The asset's fields (empty equipment
        // slots, the life, reviveable) are filled before the asset wakes, and Initialize runs
        // after Setup.
        var entity = new SkitariiVanguard();
        ((IEntity)entity).RefData = Host.Asset<SkitariiVanguardDataBase>("vanguard", d => { Blank.Set(d, "slotEquipments", new Dictionary<SLOT, Equipment>()); d.life = life; d.reviveable = true; });
        ((INodeSetupable<SkitariiVanguard>)node).Setup(entity);
        ((IInitializable)node).Initialize();
        return node;
    }

    /// <summary>
    /// Reads one value of the unit's life, such as health or physical armour.
    /// </summary>
    static int Get(INodeDestroyable unit, EntityLife.TYPE type) => unit.GetLife().Get(type);

    /// <summary>
    /// Uses a new routine on each call. A task that never yields to wait is done when StartRoutine
    /// returns, but any steps it queued stay on the timeline until frames run.
    /// </summary>
    static void Run(ITask task) => new BlackboxRoutine().StartRoutine(BlackboxManager.Execute(task, "test"));

    [Fact]
    public void A_dungeon_event_damages_a_unit_but_leaves_it_1_health_and_heals_it_up_to_its_max()
    {
        var (us, _) = Sides();
        var unit = Vanguard(us, 5);

        // 5 health less 2 gives 3.
        Run(new TaskEventActionRewardDamageUnit(null, 2, unit));
        Assert.Equal(3, Get(unit, EntityLife.TYPE.HEALTH));
        // 3 less 8 would be −5; the event stops at 1 and the unit lives.
        Run(new TaskEventActionRewardDamageUnit(null, 8, unit));
        Assert.Equal(1, Get(unit, EntityLife.TYPE.HEALTH));
        Assert.False(unit.Dead());

        // 1 plus 10 would be 11; the heal stops at the top of 5.
        Run(new TaskEventActionRewardHealUnit(null, unit, 10));
        Assert.Equal(5, Get(unit, EntityLife.TYPE.HEALTH));
    }

    // How a hit task applies a hit: the hurt action's game effects, then its steps on the timeline.
    class TaskHurt : Task
    {
        readonly INodeDestroyable target;
        readonly IHitInfo hit;
        public TaskHurt(INodeDestroyable target, IHitInfo hit) { this.target = target; this.hit = hit; }

        public override IEnumerator Execute()
        {
            AddAction(new ActionINodeDestroyableHurtInit(target, hit));
            yield break;
        }
    }

    // How the kill task kills a unit: the unit's own kill action, its game effects then its steps on the timeline.
    class TaskKill : Task
    {
        readonly INodeDestroyable target;
        public TaskKill(INodeDestroyable target) { this.target = target; }

        public override IEnumerator Execute()
        {
            AddAction(new ActionINodeDestroyableKilledFactory(target));
            yield break;
        }
    }

    static IHitInfo Hit(INodeSkillable source, INodeDestroyable target, params (int damage, DamageConstant.DAMAGE_TYPE type)[] damages)
    {
        // Each (damage, type) pair becomes one HitInfoDamage, with the damage given as both of its
        // first two arguments. The list replaces the info's damages, and the result is wrapped as
        // a flat-damage hit.
        var info = new TargetDestroyableInfo(source, target);
        var list = new List<IHitInfoDamage>();
        foreach (var (damage, type) in damages) list.Add(new HitInfoDamage(damage, damage, type));
        info.OverrideDamages(list);
        return new HitInfoFlatDamage(info);
    }

    [Fact]
    public void A_hit_through_armour_takes_only_what_passes_the_armour_and_a_unit_at_0_health_is_dead()
    {
        var (us, them) = Sides();
        var unit = Vanguard(us, 5, armour: 3);
        var necron = Vanguard(them, 5);

        // 4 health-physical damage against 3 armour takes only 1 health, from 5 to 4, and leaves
        // the armour at 3.
        Run(new TaskHurt(unit, Hit(necron, unit, (4, DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL))));
        Assert.Equal(4, Get(unit, EntityLife.TYPE.HEALTH));
        Assert.Equal(3, Get(unit, EntityLife.TYPE.ARMOR_PHYSICAL));
        // The hurt action queued 2 steps, which no frame has run yet.
        Assert.Equal(2, BlackboxManager.timeline.GetLayer(LAYER.DEFAULT).GetNbSteps(SUB_LAYER.DEFAULT));

        // 2 physical damage wears the armour from 3 to 1. 9 health damage would take health from 4
        // to −5, but it stops at 0, which counts as dead.
        Run(new TaskHurt(unit, Hit(necron, unit, (2, DamageConstant.DAMAGE_TYPE.PHYSICAL), (9, DamageConstant.DAMAGE_TYPE.HEALTH))));
        Assert.Equal(1, Get(unit, EntityLife.TYPE.ARMOR_PHYSICAL));
        Assert.Equal(0, Get(unit, EntityLife.TYPE.HEALTH));
        Assert.True(unit.Dead());
    }

    [Fact]
    public void A_killed_unit_plays_its_death_at_once_and_does_not_wait_for_the_deaths_end_first()
    {
        var (us, _) = Sides();
        var unit = Vanguard(us, 5);
        // Its model, whose animator plays (as once any of its animations ran) and has the death trigger.
        BattleScenes.Model(unit.gameObject);
        // The model's animator, found among the unit's children.
        var animator = unit.GetComponentInChildren<NodeRenderer3DModel>().Animator;
        var controller = new RuntimeAnimatorController();
        ((List<AnimatorControllerParameter>)Blank.Get(controller, "m_Parameters")).Add(new AnimatorControllerParameter { name = NodeConfig.TRIGGER.Death.ToString(), type = AnimatorControllerParameterType.Trigger });
        // This controller's parameters include the Death trigger, so setting that trigger is
        // recorded and GetBool can read it.
        animator.runtimeAnimatorController = controller;
        animator.enabled = true;
        ((IPreparable)unit.GetComponent<Node>()).Prepare();
        unit.GetComponent<NodeRenderer3D>().RefreshData();

        // Four frames make 1 s; the trigger must be set within them, without waiting for the death
        // animation to end.
        Run(new TaskKill(unit));
        Frames(4);
        Assert.True(animator.GetBool(NodeConfig.TRIGGER.Death.ToString()), "the death was not played");
    }
}
