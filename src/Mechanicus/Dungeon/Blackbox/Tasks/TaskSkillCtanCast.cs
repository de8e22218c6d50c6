/*
 * Runs three skills of a C'tan boss as coroutine tasks: spawning moveable fireballs, spawning
 * static fireballs and a taunt. Both spawn tasks share the same flow: check the live fireball
 * count against a cap, collect the grid nodes under the boss's spawn markers, drop the unwalkable
 * ones, shuffle, clamp the count, play the cast animation, then clone and place one fireball
 * entity per chosen node. Visual and sound work goes onto the timeline as steps, while game-state
 * changes go through actions. Each WaitUntilTimelineEmpty makes the coroutine wait until queued
 * steps have played before it continues. The taunt shows the boss's next taunt sentence and
 * advances a per-boss index.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Data.Grid;
using DG.Tweening;
using Mechanicus.Data.Entities;
using Sirenix.Serialization;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Vfxs;
using static Mechanicus.ArkMechanicus.UI.StoryManager;
using I2.Loc;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillCtanSpawnFireballMoveablePrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillCtanSpawnFireballMoveablePrepare() : base() { }
        public TaskSkillCtanSpawnFireballMoveablePrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }

    public class TaskSkillCtanSpawnFireballMoveableExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillCtanSpawnFireballMoveableExecute() : base() { }
        public TaskSkillCtanSpawnFireballMoveableExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            // Only a NodeNecronCtan carries the spawn markers and fireball config, so any other
            // skill holder ends the task without running base.Execute.
            NodeNecronCtan nodeCtan = item as NodeNecronCtan;
            if (nodeCtan == null)
                yield break;

            // The moveable and static fireballs are counted and capped separately, so each spawn
            // task checks only its own kind.
            int currentNbFireball = SearchINodeDestroyableFactory.GetNbCtanFireballMoveable();
            if (currentNbFireball >= nodeCtan.data.nbFireballMoveableMax)
                yield break;

            // Search Spawn
            List<GridNode> gridNodes = new List<GridNode>();
            foreach (NodeNecronCtanFireballSpawn spawn in nodeCtan.fireballMoveableSpawns)
            {
                GridNode gridNode = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(spawn.transform.position);
                gridNodes.Add(gridNode);
            }

            // This only catches a boss with no spawn markers; if every marker's node is
            // unwalkable, the list empties below, nbToSpawn clamps to 0, and the cast animation
            // still plays with nothing spawned.
            if (gridNodes.Count == 0)
                yield break;

            // Remove non walkable
            gridNodes.RemoveAll(g => !g.Walkable);

            // Random select
            gridNodes.Shuffle();

            // Clamped first by free spawn nodes and then by room under the cap. Example: to-spawn
            // 3, walkable nodes 2, current 4, max 5 gives min(3,2)=2, and since 2+4>5 it becomes
            // 5-4=1. The early return above keeps the result from going negative.
            int nbToSpawn = nodeCtan.data.nbFireballMoveableToSpawn;
            if (nbToSpawn > gridNodes.Count)
                nbToSpawn = gridNodes.Count;

            if (nbToSpawn + currentNbFireball > nodeCtan.data.nbFireballMoveableMax)
                nbToSpawn = nodeCtan.data.nbFireballMoveableMax - currentNbFireball;

            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition())
                .DisableControlCamera());

            AppendStep(new StepINodeAnimateStateFactory(item.Get(), NodeConfig.TRIGGER.Special_Ability));
            AppendStep(new StepWait(2.5f));
            // Drains the camera move, cast animation and 2.5 s wait before any fireball appears.
            yield return WaitUntilTimelineEmpty.Default;

            for (int i = 0; i < nbToSpawn; ++i)
            {
                // The shuffled list means the first nbToSpawn entries are a random pick of
                // distinct walkable nodes.
                GridNode spawnGridNode = gridNodes[i];

                // Each fireball is a deep copy of the configured template, so spawned fireballs
                // don't share state with the template or each other. If the copy isn't a
                // NecronCtanFireballMoveable, the task stops here without cleaning trigger events
                // or calling base.Execute.
                NecronCtanFireballMoveable enityFireball = SerializationUtility.CreateCopy(nodeCtan.data.fireballMoveableEntity) as NecronCtanFireballMoveable;
                if (enityFireball == null)
                    yield break;

                AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, spawnGridNode.Position).DisableControlCamera());
                ((IEntity)enityFireball).Reset();
                // Spawn fireball
                yield return Execute(new TaskEntitySpawnFactory(
                    enityFireball,
                    spawnGridNode.Position,
                    null,
                    true));

                // Trails are turned off before the teleport onto the spawn node, then cleared and
                // turned back on at the end of this iteration, so the jump doesn't draw a streak.
                AppendStep(new StepGameObjectRendererDisable<TrailRenderer>(enityFireball.Node.gameObject));

                AddAction(new ActionINodeTeleport(enityFireball.Node, spawnGridNode.Position, true));

                // Fx spawn
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().ctanFireballSpawn, spawnGridNode.Position));

                // Sound event
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/FIREBALL_MOVEABLE/M_Anim_FireballMoveable_Appears", enityFireball.Node.gameObject));
                AppendStep(new StepFmodEventPlayOneShot("event:/ANIMATIONS_PERSONNAGES/FIREBALL_MOVEABLE/M_Anim_FireballMoveable_Appears_REVERB_2d"));

                // Show
                AppendStep(new StepGameObjectShow(enityFireball.Node.gameObject));

                // Mark as not walkable
                GridNode entityGridNode = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(spawnGridNode.Position);
                // Blocks the node so that later spawns and pathing treat it as occupied; the node
                // state is then refreshed for the new fireball.
                AddAction(new ActionGridNodeWalkable(entityGridNode, false));
                yield return Execute(new TaskNodeRefreshState(enityFireball.Node.Node));

                // Only moveable fireballs join the turn order; the static spawn task leaves this
                // step out.
                AddAction(new ActionTurnEntityAdd(BattleManager.TurnManager, enityFireball.Node));
                AppendStep(new StepGameObjectTrailRendererClear(enityFireball.Node.gameObject));
                AppendStep(new StepGameObjectRendererEnable<TrailRenderer>(enityFireball.Node.gameObject));

                // Spaces out the camera moves and effects of consecutive spawns on the timeline.
                AppendStep(new StepWait(0.5f));
            }

            // Waits for all queued spawn steps to finish before the boss's trigger events are
            // cleaned and the base skill execution runs.
            yield return WaitUntilTimelineEmpty.Default;

            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));

            yield return base.Execute();
        }
    }

    public class TaskSkillCtanSpawnFireballStaticPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillCtanSpawnFireballStaticPrepare() : base() { }
        public TaskSkillCtanSpawnFireballStaticPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }

    public class TaskSkillCtanSpawnFireballStaticExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillCtanSpawnFireballStaticExecute() : base() { }
        public TaskSkillCtanSpawnFireballStaticExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            NodeNecronCtan nodeCtan = item as NodeNecronCtan;
            if (nodeCtan == null)
                yield break;

            // Same flow as the moveable spawn above, but it uses the static count, cap, spawn
            // markers and entity template.
            int currentNbFireball = SearchINodeDestroyableFactory.GetNbCtanFireballStatic();
            if (currentNbFireball >= nodeCtan.data.nbFireballStaticMax)
                yield break;

            // Search Spawn
            List<GridNode> gridNodes = new List<GridNode>();
            foreach (NodeNecronCtanFireballSpawn spawn in nodeCtan.fireballStaticSpawns)
            {
                GridNode gridNode = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(spawn.transform.position);
                gridNodes.Add(gridNode);
            }

            if (gridNodes.Count == 0)
                yield break;

            // Remove non walkable
            gridNodes.RemoveAll(g => !g.Walkable);

            // Random select
            gridNodes.Shuffle();

            int nbToSpawn = nodeCtan.data.nbFireballStaticToSpawn;
            if (nbToSpawn > gridNodes.Count)
                nbToSpawn = gridNodes.Count;

            if (nbToSpawn + currentNbFireball > nodeCtan.data.nbFireballStaticMax)
                nbToSpawn = nodeCtan.data.nbFireballStaticMax - currentNbFireball;

            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition())
                .DisableControlCamera());

            // Ctan animate
            AppendStep(new StepINodeAnimateStateFactory(item.Get(), NodeConfig.TRIGGER.Special_Ability));
            AppendStep(new StepWait(2.5f));
            yield return WaitUntilTimelineEmpty.Default;

            for (int i=0; i< nbToSpawn; ++i)
            {
                GridNode spawnGridNode = gridNodes[i];

                // A failed cast to NecronCtanFireballStatic ends the task without the trailing
                // cleanup or base.Execute.
                NecronCtanFireballStatic enityFireball = SerializationUtility.CreateCopy(nodeCtan.data.fireballStaticEntity) as NecronCtanFireballStatic;
                if (enityFireball == null)
                    yield break;

                AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, spawnGridNode.Position).DisableControlCamera());
                ((IEntity)enityFireball).Reset();
                // Spawn fireball
                yield return Execute(new TaskEntitySpawnFactory(
                    enityFireball,
                    spawnGridNode.Position,
                    null,
                    true));

                // Unlike the moveable spawn, there is no trail renderer handling and no turn-order
                // registration for static fireballs.
                AddAction(new ActionINodeTeleport(enityFireball.Node, spawnGridNode.Position, true));

                // Fx spawn
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().ctanFireballSpawn, spawnGridNode.Position));

                // Sound event
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/FIREBALL_STATIC/M_Anim_FireballStatic_Appears", enityFireball.Node.gameObject));
                AppendStep(new StepFmodEventPlayOneShot("event:/ANIMATIONS_PERSONNAGES/FIREBALL_STATIC/M_Anim_FireballStatic_Appears_REVERB_2d"));

                // Show
                AppendStep(new StepGameObjectShow(enityFireball.Node.gameObject));

                // Mark as not walkable
                GridNode entityGridNode = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(spawnGridNode.Position);
                AddAction(new ActionGridNodeWalkable(entityGridNode, false));
                yield return Execute(new TaskNodeRefreshState(enityFireball.Node.Node));

                AppendStep(new StepWait(0.5f));
            }

            yield return WaitUntilTimelineEmpty.Default;

            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));

            yield return base.Execute();
        }
    }

    public class TaskSkillCtanTaunt : TaskINodeSkillableSkillExecute
    {
        public TaskSkillCtanTaunt() : base() { }
        public TaskSkillCtanTaunt(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            // The base skill execution runs first here, so the taunt comes after it, unlike the
            // spawn tasks where it runs last.
            yield return base.Execute();

            NodeNecronCtan ctan = item as NodeNecronCtan;
            if (ctan != null)
            {
                AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition()));

                // tauntIndex moves forward one sentence per cast. Once it passes the end of
                // tauntSentences, the bounds check fails and the camera centers but shows nothing.
                int index = ctan.data.tauntIndex;
                NecronCtanDataBase baseData = ctan.data.entity.baseData;
                if (baseData != null
                    && index >= 0
                    && index < baseData.tauntSentences.Count)
                {
                    AppendStep(new StepHUDINodeTextInfoShow(ctan, -1f)
                        .SetLine1(I2LocalizationManager.TranslateAndFormat(baseData.unitName), Color.white));

                    List<StoryMessage> storyMessages = new List<StoryMessage>();
                    StoryMessage storyMessage = new StoryMessage();
                    storyMessage.text = baseData.tauntSentences[index];
                    storyMessage.character = baseData.tauntCharacter;
                    // The voice event is attached only when the parallel event list is long enough
                    // and has a non-empty entry at this index; otherwise the message has text
                    // only.
                    if (baseData.tauntSentencesEvent != null
                        && baseData.tauntSentencesEvent.Count > index
                        && index >= 0
                        && !string.IsNullOrEmpty(baseData.tauntSentencesEvent[index]))
                    {
                        storyMessage.oneSoundEventOnly = true;
                        storyMessage.dialogEvent = baseData.tauntSentencesEvent[index];
                    }

                    storyMessages.Add(storyMessage);
                    AppendStep(new StepUIStoryMainShow(storyMessages));

                    // The index advances only when a sentence was shown, so an out-of-range index
                    // stays where it is.
                    ctan.data.tauntIndex++;

                    // Lets the story message play out before the name label above the boss is
                    // hidden.
                    yield return WaitUntilTimelineEmpty.Default;
                    AppendStep(new StepHUDINodeTextInfoForceHide(ctan));
                }
            }
            yield break;
        }
    }
}
