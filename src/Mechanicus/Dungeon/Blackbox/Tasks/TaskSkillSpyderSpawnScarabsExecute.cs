/*
 * Runs a spawning skill that creates one NecronScarab entity on a random walkable tile bordering
 * the skill user and animates four scarab models leaving the user to fill it. Execute builds the
 * sequence by appending timeline steps and actions, some of them on per-scarab character layers.
 * It then awaits the base execution, refreshes the new node, turns units toward enemies and
 * finally adds the node to the turn manager. The entity's number is held at zero while the spawn
 * task runs and restored afterwards.
 */
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using ZenveVik.Utils.YieldInstruction;
using DG.Tweening;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillSpyderSpawnScarabsExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillSpyderSpawnScarabsExecute() : base() { }
        public TaskSkillSpyderSpawnScarabsExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        override public IEnumerator Execute()
        {
            // Candidates are the user's outline tiles that are walkable, in shuffled order;
            // First() needs at least one to remain.
            List<GridNode> gridNodes = new List<GridNode>(item.GetOutlineGridNodes());
            gridNodes.RemoveAll(g => g.Walkable == false);
            gridNodes.Shuffle();
            GridNode spawnGridNode = gridNodes.First();

            // The look target mirrors the spawn tile through the user's center (2·center − spawn),
            // so the user turns its back to it: center (0,0,0) and spawn (1,0,0) give (−1,0,0).
            AppendStep(new StepINodeLookAt(item, item.GetCenterPosition() - (spawnGridNode.Position - item.GetCenterPosition())));

            IEntityControllable entityControllable = DungeonManager.mission.GetRandomSpawnConfig().CreateScarabTrapEntity();
            NecronScarab entityNecronScarab = entityControllable as NecronScarab;
            // A spawn config whose entity is not a NecronScarab ends the skill with only the
            // look-at step queued.
            if (entityNecronScarab == null) yield break;
            NodeNecronCanoptekSpider spyder = item as NodeNecronCanoptekSpider;
            // The battle dialog plays only for a spider user, and the task waits for the timeline
            // to empty before continuing.
            if (spyder != null)
            {
                yield return Execute(new TaskBattleDialogSpyderSpawn(spyder));
                yield return WaitUntilTimelineEmpty.Default;
            }

            ((IEntity)entityNecronScarab).Reset();
            // The original number is kept aside and zeroed for the spawn task, then written back
            // to both the node data's initialNumber and the entity after it.
            int scarabNumber = entityNecronScarab.number;
            entityNecronScarab.number = 0;

            AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().spyderSpawnScarab, item.GetCenterPosition()));

            yield return Execute(new TaskEntitySpawnFactory(entityNecronScarab, spawnGridNode.Position, null, true));
            entityNecronScarab.Node.data.initialNumber = scarabNumber;
            entityNecronScarab.number = scarabNumber;
            // One frame passes between the spawn and the actions that configure the new node.
            yield return new CustomWaitForNextFrame();
            AddAction(new ActionNodeScarabSetMaxLife(entityNecronScarab.Node));
            AddAction(new ActionINodeTeleport(entityNecronScarab.Node, spawnGridNode.Position, true));
            AppendStep(new StepGameObjectShow(entityNecronScarab.Node.gameObject));
            // The 1x1 grid node at the spawn position is marked unwalkable so the occupied tile is
            // blocked.
            GridNode entityGridNode = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(spawnGridNode.Position);

            AddAction(new ActionGridNodeWalkable(entityGridNode, false));

            INode iNodeScarab = entityNecronScarab.Node;
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Laying));

            TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(0);

            // Later default-layer steps wait for the user's Spawn_Scarab node event.
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Spawn_Scarab));

            // Each of the four scarabs gets its own character layer (0 to 3), and each layer first
            // waits for the last step on the default layer, so the four sequences start only after
            // the laying animation reaches the spawn event.
            for (int i = 0; i < 4; i++)
            {
                layer = TimelineConfig.GetCharacterLayer(i);

                AppendStep(new StepWaitLastStepLayer(TimelineConfig.LAYER.DEFAULT, TimelineConfig.SUB_LAYER.DEFAULT), layer);

                // Read before this iteration's model is added, scarabIndex picks the slot position
                // the model moves to.
                int scarabIndex = entityNecronScarab.Node.GetScarabsCount();

                // The model starts hidden with its Animator off under the scarab node's pivot; the
                // callback shows it at the user's POINT_SPAWN_SCARAB point facing the spawn tile.
                GameObject scarabModel = Object.Instantiate(entityNecronScarab.Node.prefabScarab, iNodeScarab.GetPivot());
                scarabModel.gameObject.SetActive(false);
                scarabModel.GetComponentInChildren<Animator>().enabled = false;
                AppendStep(new StepCallback(() =>
                {
                    scarabModel.gameObject.SetActive(true);
                    scarabModel.transform.position = item.GetPoint("POINT_SPAWN_SCARAB").position;
                    scarabModel.transform.LookAt(spawnGridNode.Position);
                }), layer);
                AppendStep(new StepWaitFrame(), layer);
                AddAction(new ActionNodeScarabAddModel(entityNecronScarab.Node, scarabModel));
                AppendStep(new StepWaitFrame(), layer);
                // The model travels to its slot and is reparented to it, then its Animator resumes
                // and its local rotation tweens to zero over 0.2 seconds.
                AppendStep(new StepNodeScarabsExitSpyder(entityNecronScarab.Node, scarabModel, entityNecronScarab.Node.GetPosition(scarabIndex).position.position, 0f), layer);
                AppendStep(new StepTransformReparent(scarabModel.transform, entityNecronScarab.Node.GetPosition(scarabIndex).position, false), layer);
                AppendStep(new StepCallback(() =>
                {
                    scarabModel.GetComponentInChildren<Animator>().enabled = true;
                    scarabModel.transform.DOLocalRotate(Vector3.zero, 0.2f);
                }), layer);
                if (i == 0)
                {
                    // The exit sound is queued once, on the default layer, for the first scarab
                    // only.
                    AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/SCARABS/M_Anim_Scarabs_Sortie_testDebug", item.Get().gameObject));
                }
                AppendStep(new StepNodeScarabsAnimateState(entityNecronScarab.Node, NodeConfig.TRIGGER.Awake_End, true, scarabModel), layer);
            }
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Laying_End));
            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));

            // The base execution is awaited only after all steps above are queued; the refresh,
            // look-at, wait and turn-order steps come after it.
            yield return base.Execute();

            yield return Execute(new TaskNodeRefreshState(entityNecronScarab.Node.Node));
            yield return Execute(new TaskUnitsLookAtClosestEnemies(180f));
            AppendStep(new StepWait(1f));

            // The scarab node joins the turn manager last, after its state is refreshed.
            AddAction(new ActionTurnEntityAdd(BattleManager.TurnManager, entityNecronScarab.Node));
        }

    }
}
