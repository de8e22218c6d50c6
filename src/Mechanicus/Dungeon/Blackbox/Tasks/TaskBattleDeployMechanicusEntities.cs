/*
 * Runs the deployment phase before a battle or for reinforcements: the player picks playables from
 * a fixed list and places them on allowed grid nodes, paying cognition points unless free
 * deployment is set. Execute prepares the highlight VFX, spawn area, camera, UI and tutorial,
 * pushes the deployment input context, then waits until OnStartBattle sets end. While the context
 * is active, the handlers hooked in Activate (hover, click, next, UI buttons) change
 * spawnedPlayables and pointsUsed, and then rerun RefreshArea, RefreshUICharacters and
 * RefreshStartButton. Once end is set, Execute spends the points, activates the placed units,
 * refreshes the battle and adds turn entities. The fluent setters must be called before Execute
 * runs, since they shape the area, costs and limits it uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using I2.Loc;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;
using UnityEngine;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;
using Timeline = Mechanicus.Dungeon.Timelines.Timeline;
using Object = System.Object;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleDeployMechanicusEntities : Task, ITaskActive, ITaskRestricted
    {
        #region Internal Vars

        /// <summary>
        /// Destroyable whose name label is currently shown from a hover; kept so the label can be
        /// hidden when hover moves elsewhere or the task deactivates.
        /// </summary>
        INodeDestroyable lastHoverNodeDestroyable;
        /// <summary>
        /// Playables placed on the board so far. Being a set, placing an already placed unit again
        /// only moves it and never adds a second entry.
        /// </summary>
        readonly HashSet<INodePlayable> spawnedPlayables = new HashSet<INodePlayable>();
        /// <summary>
        /// Fixed copy of the constructor input; its order drives EventNextPlayable cycling and it
        /// bounds which playables can be picked.
        /// </summary>
        readonly List<INodePlayable> spawnablePlayables;
        INodePlayable selectedPlayable;
        /// <summary>
        /// Nodes where placement is allowed. RefreshArea either rebuilds it from spawn areas or
        /// keeps the caller's set, and in both cases removes barrier nodes.
        /// </summary>
        HashSet<GridNode> availableGridNodes = new HashSet<GridNode>();
        /// <summary>
        /// When true RefreshArea does not rebuild the set. The caller's HashSet is stored by
        /// reference, so the barrier removals there change that same set.
        /// </summary>
        bool overrideAvailableGridNodes;
        /// <summary>
        /// Makes every placement cost zero in HasEnoughCognitionPointToDeploy and Remove, and is
        /// passed to the deploy UI as freeCognition.
        /// </summary>
        bool freeDeployment;
        /// <summary>
        /// Last valid placement node, already adjusted by GetNearestGridNode. OnSelected teleports
        /// the unit here rather than to the node that was clicked.
        /// </summary>
        GridNode lastGridNodeHovered;
        /// <summary>
        /// Polled by the WaitUntil in Execute; only OnStartBattle sets it.
        /// </summary>
        bool end;
        /// <summary>
        /// Centroid of the available node positions with y forced to 0, computed by RefreshArea and
        /// used for the opening camera move.
        /// </summary>
        Vector3 centerCameraPosition;
        BlackboxRoutine routine;
        /// <summary>
        /// Playable currently under the cursor. While it is set, grid hovers are ignored and grid
        /// clicks are cancelled.
        /// </summary>
        INodePlayable nodePlayableHovered;
        readonly UIBattleDeploy battleDeployUI;
        /// <summary>
        /// Running cognition cost of the current placements. It is only previewed while deploying
        /// and is spent once after end.
        /// </summary>
        int pointsUsed;
        readonly bool forReinforcement;
        /// <summary>
        /// Receives the placed playables with techpriests first, called from OnStartBattle.
        /// </summary>
        Action<List<INodePlayable>> OnEnd;
        /// <summary>
        /// A value of zero or less means there is no cap on the number of placed units.
        /// </summary>
        int limitNbDeployment;
        /// <summary>
        /// Passed as is to ActionTurnEntityAdd for each new unit; null when SetOverrideInitiative
        /// was never called.
        /// </summary>
        int? overrideInitiative;
        /// <summary>
        /// Highlight instances created in Execute and shown when a timeline entry is hovered: red
        /// for necron units, blue for all others.
        /// </summary>
        VFX vfxTurnEntityHoverRed;
        VFX vfxTurnEntityHoverBlue;
        /// <summary>
        /// Unit whose timeline entry is highlighted, or null; TurnEntityUnHover relies on it to
        /// know whether anything needs hiding.
        /// </summary>
        INodeControllable lastNodeTurnEntityHover;

        #endregion

        /// <summary>
        /// Copies the input into a list so that later changes to the source enumerable don't affect
        /// this task, and fetches the deploy UI once.
        /// </summary>
        public TaskBattleDeployMechanicusEntities(IEnumerable<INodePlayable> playableToSpawns,
                                                  bool forReinforcement)
        {
            this.forReinforcement = forReinforcement;

            spawnablePlayables = playableToSpawns.ToList();
            routine = new BlackboxRoutine();

            battleDeployUI = UIManager.GetUI<UIBattleDeploy>();
        }

        /// <summary>
        /// The task is only runnable when there is at least one playable to deploy.
        /// </summary>
        bool ITaskRestricted.CanExecute()
        {
            if (spawnablePlayables.Count == 0) return false;
            return true;
        }

        /// <summary>
        /// The setters below return this so they can be chained when the task is built.
        /// </summary>
        public TaskBattleDeployMechanicusEntities OverrideAvailableGridNodes(HashSet<GridNode> gridNodes)
        {
            availableGridNodes = gridNodes;
            overrideAvailableGridNodes = true;

            return this;
        }

        public TaskBattleDeployMechanicusEntities SetFreeDeployment()
        {
            freeDeployment = true;

            return this;
        }

        public TaskBattleDeployMechanicusEntities SetLimitDeployment(int number)
        {
            limitNbDeployment = number;

            return this;
        }

        public TaskBattleDeployMechanicusEntities SetOnEnd(Action<List<INodePlayable>> function)
        {
            OnEnd = function;

            return this;
        }

        public TaskBattleDeployMechanicusEntities SetOverrideInitiative(int value)
        {
            overrideInitiative = value;

            return this;
        }

        #region Execute

        /// <summary>
        /// Steps are appended in order, so setup (area, camera, UI, tutorial) finishes before the
        /// input context that lets the player act is pushed.
        /// </summary>
        public override IEnumerator Execute()
        {
            // Both highlight VFX are fetched once and kept hidden until a timeline entry is
            // hovered.
            vfxTurnEntityHoverRed = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().highlightGridNodeRed);
            vfxTurnEntityHoverRed.gameObject.SetActive(false);

            vfxTurnEntityHoverBlue = VFXManager.Get<VFX>(AssetLibrary.Get<VFXLibrary>().highlightGridNodeBlue);
            vfxTurnEntityHoverBlue.gameObject.SetActive(false);

            // Must run before the camera step, because it computes centerCameraPosition.
            RefreshArea();

            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, centerCameraPosition)
                .DisableControlCamera());

            var task = new TaskINodeSkillableNoosphereVision(null);
            yield return Execute(task);
            task.SetDisplayName(false);

            // Deactivating and then activating the noosphere subtask type cycles it right after
            // the vision task above has run.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.NOOSPHERE);
            BlackboxManager.Activate(TaskConfig.SUBTASK_TYPE.NOOSPHERE);

            AppendStep(new StepUICharactersShow());

            RefreshUICharacters();

            // The UI calls back into Select, Remove and OnStartBattle, so UI clicks go through the
            // same placement bookkeeping as board clicks.
            AppendStep(new StepUIBattleDeployShow
            {
                playables = spawnablePlayables,
                onSelect = Select,
                onRemove = Remove,
                onStart = OnStartBattle,
                forReinforcement = forReinforcement,
                freeCognition = freeDeployment
            });

            // Wrapped in a step so the button state is set only after the UI show step above has
            // run.
            AppendStep(new StepCallMethod(RefreshStartButton));

            #region Tutorial Troop Deployment

            // A normal deployment and a reinforcement each show their own tutorial messages, with
            // their own saved story entry.
            if (!forReinforcement)
            {
                yield return Execute(new TaskTutorialPopup(
                                         UITutoStoryManager.POSITION.MIDDLE,
                                         AssetLibrary.Get<StoryLibrary>().tutoBattleDeployment.messages,
                                         SaveManager.Get().dataArk.story.tutoBattleDeployment));
            }
            else
            {
                yield return Execute(new TaskTutorialPopup(
                                         UITutoStoryManager.POSITION.MIDDLE,
                                         AssetLibrary.Get<StoryLibrary>().tutoBattleReinforcement.messages,
                                         SaveManager.Get().dataArk.story.tutoBattleReinforcement));
            }

            #endregion


            // Pushing this context lets the ITaskActive hooks route player input to this task's
            // handlers.
            AppendStep(new StepInputContext<InputContextDeployMechanicusEntities>());

            // Run as a step so the selection happens after the UI exists. Select ignores it if the
            // same playable is already selected.
            AppendStep(new StepCallMethod(() => Select(battleDeployUI.firstSelected)));

            // Blocks here for the whole interactive phase, until OnStartBattle sets end.
            yield return new WaitUntil(() => end);

            // Points are spent only once, at the end, for the net total. Placing, moving and
            // removing units only changes the preview.
            if (pointsUsed > 0)
                AddAction(new ActionNodePlayerTacticalPointSpend(DungeonManager.GetMechanicus(), null, pointsUsed));

            // Placed units are made active only now, after the player has confirmed.
            foreach (var playable in spawnedPlayables)
                AddAction(new ActionINodeControllableSetActive(playable, true));

            AppendStep(new StepFmodEventPlayOneShot("event:/UI/M_UI_start_Fight_apres_preparation"));
            AppendStep(new StepHUDCursorHide());

            // Placed units turn toward their nearest enemies before the global spawn refresh.
            yield return Execute(new TaskUnitsLookAtClosestEnemies(180f));

            yield return Execute(new TaskBattleGlobalRefresh(TaskBattleGlobalRefresh.STATE.SPAWN)
                .SetSpawn(spawnedPlayables.ToList()
                                          .ConvertAll(p => (INode) p)));

            int i = 1;
            foreach (var p in spawnedPlayables)
            {
                // Playables that already have a turn entity are skipped, so the turn order never
                // gets a duplicate.
                if (BattleManager.TurnManager.GetTurnEntities(p).Any()) continue;

                AddAction(new ActionTurnEntityAdd(BattleManager.TurnManager, p, overrideInitiative));

                // Only troops get the spawn VFX and a teleport step at their current centre
                // position.
                if (p.IsTroop())
                {
                    AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().spawnUnits, p.GetCenterPosition()));
                    AppendStep(new StepNodeTeleport(p));
                }


                if (p is INodeDestroyable nodeDestroyable)
                {
                    AppendStep(new StepHUDINodeDestroyableHealthRefresh(nodeDestroyable));
                }

                i++;
            }
        }

        #endregion

        /// <summary>
        /// Undoes a placement. Techpriests can't be removed, and a playable that was never placed
        /// is ignored. The cost is refunded (zero if deployment is free): for example 5 points used
        /// minus a cost of 2 leaves 3. The unit is hidden and moved 10000 units out on every axis,
        /// away from the board.
        /// </summary>
        void Remove(INodePlayable obj)
        {
            if (obj.IsTechpriest()) return;
            if (!spawnedPlayables.Contains(obj)) return;

            var costToSpawn = obj.GetDeploymentCognitionCost();
            if (freeDeployment) costToSpawn = 0;
            SetPointsUsed(pointsUsed - costToSpawn);

            AppendStep(new StepGameObjectHide(obj.Get()
                                                 .gameObject));

            spawnedPlayables.Remove(obj);
            battleDeployUI.Remove(obj);

            AddAction(new ActionINodeTeleport(obj,
                                              Vector3.one * 10000f));

            RefreshUICharacters();
            RefreshArea();
            RefreshStartButton();
        }

        /// <summary>
        /// Keeps the stored total and the cognition preview in the UI in step.
        /// </summary>
        void SetPointsUsed(int value)
        {
            pointsUsed = value;
            AppendStep(new StepUICognitionPointsPreview(DungeonManager.GetMechanicus(), value));
        }

        #region TaskActive

        /// <summary>
        /// Every handler added here is removed in Deactivate. Any new subscription needs a matching
        /// removal there, or it stays attached to the shared interpreter.
        /// </summary>
        void ITaskActive.Activate()
        {
            AppendStep(new StepCameraSetState(BattleManager.engine3D.containerCamera, CameraContainer.MOD.REINFORCEMENT));
            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_zoom_sur_Ennemies"));

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodeDestroyable>()
                        .OnHovered += OnHoveredDestroyable;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUI>()
                        .OnBtnNodePlayableClicked += OnBtnNodePlayableClicked;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUISpawnMechanicus>()
                        .OnBtnValidateSpawn += OnStartBattle;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUpdate>()
                        .OnUpdate += OnUpdate;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUINodeControllableAction>()
                        .OnBtnSkillPointerEnter += OnBtnSkillPointerEnter;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUINodeControllableAction>()
                        .OnBtnSkillPointerExit += OnBtnSkillPointerExit;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUINodeControllableAction>()
                        .OnTimelineTurnEntityPointerEnter += OnTimelineTurnEntityPointerEnter;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUINodeControllableAction>()
                        .OnTimelineTurnEntityPointerExit += OnTimelineTurnEntityPointerExit;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .OnNext += EventNextPlayable;

            // Only spawnable playables, and only objects on the GameObj layer, can be hovered or
            // picked. Deactivate resets this to no constraint and all layers.
            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .SetConstraints(new HashSet<INodePlayable>(spawnablePlayables));

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .SetLayerMask(LayerMask.GetMask("GameObj"));

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .OnHovered += OnHoveredPlayable;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .OnSelected += OnSelected;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterGridNode>()
                        .OnHovered += OnHovered;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterGridNode>()
                        .OnSelected += OnSelected;

            // Fires the cursor-moving event at once, so the hover handlers react to where the
            // cursor already is.
            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterMouse>()
                        .TriggerOnCursorMoving();

            AddAction(ObjectiveBattle.GetCurrentActiveAction());
        }

        /// <summary>
        /// Undoes the Activate hooks and clears every hover and selection visual. The cognition
        /// preview goes back to 0 but pointsUsed keeps its value.
        /// </summary>
        void ITaskActive.Deactivate()
        {
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.NOOSPHERE);

            AppendStep(new StepCameraSetState(BattleManager.engine3D.containerCamera, CameraContainer.MOD.RESTRICTED));

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodeDestroyable>()
                        .OnHovered -= OnHoveredDestroyable;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUI>()
                        .OnBtnNodePlayableClicked -= OnBtnNodePlayableClicked;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUISpawnMechanicus>()
                        .OnBtnValidateSpawn -= OnStartBattle;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterGridNode>()
                        .OnHovered -= OnHovered;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterGridNode>()
                        .OnSelected -= OnSelected;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUpdate>()
                        .OnUpdate -= OnUpdate;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUINodeControllableAction>()
                        .OnBtnSkillPointerEnter -= OnBtnSkillPointerEnter;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUINodeControllableAction>()
                        .OnBtnSkillPointerExit -= OnBtnSkillPointerExit;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUINodeControllableAction>()
                        .OnTimelineTurnEntityPointerEnter -= OnTimelineTurnEntityPointerEnter;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterUINodeControllableAction>()
                        .OnTimelineTurnEntityPointerExit -= OnTimelineTurnEntityPointerExit;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .OnNext -= EventNextPlayable;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .SetConstraints(null);

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .SetLayerMask(~0);

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .OnHovered -= OnHoveredPlayable;

            InputManager.Get<InputContextDeployMechanicusEntities, InputInterpreterINodePlayable>()
                        .OnSelected -= OnSelected;

            AppendStep(new StepHUDCursorHide());
            AppendStep(new StepUISkillInfoHide());
            AppendStep(new StepUISkillsHide(0.5f));

            AppendStep(new StepUICharactersUnSelect(selectedPlayable));
            AppendStep(new StepHUDINodeUnHover(selectedPlayable));

            TurnEntityUnHover();
            AppendStep(new StepUICognitionPointsPreview(DungeonManager.GetMechanicus(), 0));

            if (nodePlayableHovered != null)
                AppendStep(new StepHUDINodeUnHover(nodePlayableHovered));

            AppendStep(new StepHUDGridRadiusNodeHide());

            AddAction(ObjectiveBattle.GetCurrentDeactiveAction());

            if (lastHoverNodeDestroyable != null)
            {
                AppendStep(new StepHUDINodeTextInfoForceHide(lastHoverNodeDestroyable));
            }
        }

        #endregion

        /// <summary>
        /// Switching to the same playable does nothing. Otherwise the old selection is unmarked,
        /// the new one is shown, and the cursor preview is redrawn at the last hovered node for the
        /// new unit.
        /// </summary>
        void Select([CanBeNull] INodePlayable nodePlayable)
        {
            if (selectedPlayable == nodePlayable) return;
            if (selectedPlayable != null)
            {
                AppendStep(new StepUICharactersUnSelect(selectedPlayable));
                AppendStep(new StepHUDINodeUnHover(selectedPlayable));
            }

            selectedPlayable = nodePlayable;
            AppendStep(new StepUISkillsShow(selectedPlayable));
            AppendStep(new StepUICharactersSelect(selectedPlayable));
            AppendStep(new StepHUDINodeHover(selectedPlayable));

            RefreshCursor(lastGridNodeHovered);

            // If the newly selected unit doesn't fit on the remembered node, the node is dropped,
            // so a click can't place the unit somewhere invalid.
            if (lastGridNodeHovered != null && !CanSpawn(nodePlayable, lastGridNodeHovered))
            {
                AppendStep(new StepHUDCursorHide());
                lastGridNodeHovered = null;
            }
        }

        void OnUpdate()
        {
            routine.Update();
        }

        /// <summary>
        /// Recomputes the allowed node set, redraws it in the spawn colour and recenters the camera
        /// target. It runs after every placement or removal.
        /// </summary>
        void RefreshArea()
        {
            // Pending pathfinding graph updates are applied first, so node walkability is current
            // before nodes are read.
            AstarPath.active.FlushGraphUpdates();

            if (!overrideAvailableGridNodes)
            {
                availableGridNodes.Clear();
                // Each spawn area refreshes its grid nodes through an action before its nodes are
                // merged into the set.
                foreach (var areaSpawn in SearchIAreaSpawnFactory.GetAll())
                {
                    AddAction(new ActionIAreaSpawnRefreshGridNode(areaSpawn));
                    availableGridNodes.UnionWith(areaSpawn.GetGridNodes());
                }
            }

            // Nodes made unwalkable by barriers or barrier walls are taken out, even from a set
            // given by OverrideAvailableGridNodes.
            foreach (var nodeBarrier in SearchNodeBarrierFactory.GetAll())
            {
                foreach (var gridNode in nodeBarrier.data
                                                    .GetUnwalkableNodes())
                {
                    availableGridNodes.Remove(gridNode);
                }
            }

            foreach (var nodeBarrierWall in SearchNodeBarrierWallFactory.GetAll())
            {
                foreach (var gridNode in nodeBarrierWall.data
                                                        .GetUnwalkableNodes())
                {
                    availableGridNodes.Remove(gridNode);
                }
            }

            var vectors = new List<Vector3>();
            foreach (var gridNode in availableGridNodes)
            {
                vectors.Add(gridNode.Position);
            }

            // For example, nodes at (0,1,0) and (4,1,2) give (2,1,1), which becomes (2,0,1) once y
            // is zeroed.
            centerCameraPosition = vectors.FindCentroid();
            centerCameraPosition.y = 0;


            AppendStep(new StepHUDGridRadiusNodeHide());
            AppendStep(new StepHUDGridRadiusNodeShow(availableGridNodes,
                                                     node =>
                                                     {
                                                         node.SetColor(ColorConstant.defaultSpawnColor);
                                                     }));
        }

        #region TurnEntity

        void OnTimelineTurnEntityPointerEnter(ITurnEntity turnEntity)
        {
            if (!(turnEntity is TurnEntityControllable teControllable)) return;
            var nodeControllable = teControllable.NodeControllable;
            if (nodeControllable == null) return;

            if (lastNodeTurnEntityHover != null)
            {
                TurnEntityUnHover();
            }

            TurnEntityHover(nodeControllable);
        }

        void OnTimelineTurnEntityPointerExit(ITurnEntity turnEntity)
        {
            TurnEntityUnHover();
        }

        void TurnEntityUnHover()
        {
            if (lastNodeTurnEntityHover == null) return;

            AppendStep(new StepGameObjectHide(vfxTurnEntityHoverRed.gameObject));
            AppendStep(new StepGameObjectHide(vfxTurnEntityHoverBlue.gameObject));

            if (lastNodeTurnEntityHover is INodeDestroyable nodeDestroyable)
            {
                AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
                AppendStep(new StepHUDINodeTextInfoForceHide(nodeDestroyable));
            }

            lastNodeTurnEntityHover = null;
        }

        void TurnEntityHover(INodeControllable nodeControllable)
        {
            if (nodeControllable == null) return;

            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeControllable.GetCenterPosition())
                .SetInstant());

            if (nodeControllable.IsNecron())
            {
                vfxTurnEntityHoverRed.transform.position = nodeControllable.GetCenterPosition();
                AppendStep(new StepGameObjectShow(vfxTurnEntityHoverRed.gameObject));
            }
            else
            {
                vfxTurnEntityHoverBlue.transform.position = nodeControllable.GetCenterPosition();
                AppendStep(new StepGameObjectShow(vfxTurnEntityHoverBlue.gameObject));
            }

            if (nodeControllable is INodeDestroyable nodeDestroyable)
            {
                AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable));
                AppendStep(new StepHUDINodeTextInfoShow(nodeDestroyable, -1)
                          .SetLine1(nodeDestroyable.GetName(), ColorConstant.msgActionStandard));
            }

            lastNodeTurnEntityHover = nodeControllable;
        }

        #endregion

        void OnBtnNodePlayableClicked(INodePlayable nodePlayable)
        {
            Select(nodePlayable);
        }

        /// <summary>
        /// Ignored while a playable is hovered or when the node is outside the area. The node is
        /// adjusted to a valid placement, and when none fits the previous lastGridNodeHovered is
        /// kept.
        /// </summary>
        void OnHovered([CanBeNull] GridNode gridNode)
        {
            if (nodePlayableHovered != null) return;

            if (!InArea(gridNode)) return;

            var destination = GetNearestGridNode(gridNode);

            if (destination == null) return;

            lastGridNodeHovered = destination;
            RefreshCursor(lastGridNodeHovered);
        }

        /// <summary>
        /// Tries the hovered node first, then its bottom neighbour, then its bottom-left neighbour,
        /// and returns the first one where the selected playable fits, or null.
        /// </summary>
        GridNode GetNearestGridNode(GridNode destination)
        {
            if (CanSpawn(selectedPlayable, destination))
            {
                return destination;
            }

            if (CanSpawn(selectedPlayable, destination.GetRawNode(GridConfigSquare.bottom)))
            {
                return destination.GetRawNode(GridConfigSquare.bottom);
            }

            if (CanSpawn(selectedPlayable, destination.GetRawNode(GridConfigSquare.bottomLeft)))
            {
                return destination.GetRawNode(GridConfigSquare.bottomLeft);
            }

            return null;
        }

        /// <summary>
        /// Draws the placement preview for the selected playable at the node. Its facing is the
        /// node position plus the unit's current forward, with y flattened: for example node
        /// (4,0,6) and forward (0,0,1) give (4,0,7).
        /// </summary>
        void RefreshCursor([CanBeNull] GridNode gridNode)
        {
            if (gridNode == null) return;

            var centerOffset = selectedPlayable.Get()
                                               .GetCenterOffset();

            var forward = gridNode.Position +
                          selectedPlayable.Get()
                                          .transform.forward;

            forward.y = gridNode.Position.y;

            var color = ColorConstant.defaultWorldColor;

            AppendStep(new StepHUDCursorShow(gridNode.Position,
                                             selectedPlayable.GetNodeRenderer(),
                                             forward,
                                             centerOffset,
                                             selectedPlayable.GetSize(),
                                             color));
        }

        /// <summary>
        /// Handles a click on the grid. It places or moves the selected playable at
        /// lastGridNodeHovered; the clicked node is only used for the checks.
        /// </summary>
        void OnSelected([CanBeNull] GridNode gridNode)
        {
            if (gridNode == null)
            {
                CancelSelect();
                return;
            }

            // A click on a node held by an active, living controllable exits without the error
            // feedback that the other rejections below give.
            foreach (var nodeControllable in SearchINodeControllableFactory.GetAllActiveAlive())
            {
                if (nodeControllable.GetGridNodes()
                                    .Contains(gridNode))
                {
                    //On clicke sur une case qui est prise par un troupe dans le combat
                    //Le click ne fait rien
                    return;
                }
            }

            if (lastGridNodeHovered == null)
            {
                CancelSelect();
                return;
            }

            if (nodePlayableHovered != null)
            {
                CancelSelect();
                return;
            }

            if (!InArea(gridNode))
            {
                CancelSelect();
                return;
            }

            // Moving a unit that is already placed is always allowed. A new unit is refused once
            // the cap is reached: with a cap of 1 and one unit placed, choosing another unit shows
            // the error.
            if (limitNbDeployment > 0)
            {
                if (!spawnedPlayables.Contains(selectedPlayable)
                    && spawnedPlayables.Count >= limitNbDeployment)
                {
                    AppendStep(
                        new StepUIErrorMessageMiddleShow(
                            I2LocalizationManager.Format(ScriptLocalization.Update1.UI_ErrorDeployOnlyOneTroop),
                            1.3f));

                    AddStepError();

                    return;
                }
            }

            // null means the unit can't be afforded. Zero is a valid result, for free deployment
            // or when moving a unit already placed.
            var nbPoints = HasEnoughCognitionPointToDeploy(selectedPlayable);
            if (nbPoints == null)
            {
                AppendStep(new StepUIErrorMessageMiddleShow(ScriptLocalization.UI.ErrorNotEnoughCognition, 1.3f));
                CancelSelect();
                return;
            }

            SetPointsUsed(pointsUsed + nbPoints.Value);

            if (!string.IsNullOrEmpty(selectedPlayable.GetSfxSelection()))
            {
                AppendStep(new StepFmodEventPlayOneShotAttached(
                               selectedPlayable.GetSfxSelection(),
                               BattleManager.engine3D.containerCamera.gameObject));
            }

            selectedPlayable.Get()
                            .gameObject.SafePlayOneShotAttached("event:/UI/M_UI_validation_Placement_personnages_avant_Fight");

            // Adding to the set again is harmless when the unit is only being moved.
            spawnedPlayables.Add(selectedPlayable);
            battleDeployUI.Spawn(selectedPlayable);

            AppendStep(new StepGameObjectShow(selectedPlayable.Get()
                                                              .gameObject));

            AddAction(new ActionINodeTeleport(selectedPlayable,
                                              lastGridNodeHovered.Position));

            RefreshUICharacters();
            RefreshArea();
            RefreshStartButton();

            AppendStep(new StepHUDCursorHide());
        }

        /// <summary>
        /// Returns 0 when moving a placed unit or when deployment is free. Otherwise it returns the
        /// unit's cost, or null when the Mechanicus can't cover the new total: with 3 points used
        /// and a cost of 2 it checks HasTacticalPoint(5).
        /// </summary>
        [CanBeNull]
        int? HasEnoughCognitionPointToDeploy(INodePlayable playable)
        {
            if (spawnedPlayables.Contains(playable)) return 0;
            if (freeDeployment) return 0;

            var nbPoints = playable.GetDeploymentCognitionCost();
            if (!DungeonManager.GetMechanicus()
                               .HasTacticalPoint(pointsUsed + nbPoints))
            {
                return null;
            }

            return nbPoints;
        }

        void CancelSelect()
        {
            AddStepError();
        }

        void OnBtnSkillPointerEnter(ISkill skill)
        {
            AppendStep(new StepUISkillInfoShow(skill));
        }

        void OnBtnSkillPointerExit(ISkill skill)
        {
            AppendStep(new StepUISkillInfoHide());
        }

        /// <summary>
        /// Cycles the selection through the spawnable list and centres the camera on the new unit.
        /// With 3 entries, index 2 wraps to 0. With no selection the index is -1 and goes to 0.
        /// With one entry the index stays 0.
        /// </summary>
        void EventNextPlayable()
        {
            var nodeList = spawnablePlayables.ToList();
            int index = nodeList.IndexOf(selectedPlayable);
            if (nodeList.Count - 1 > index)
            {
                index++;
            }
            else if (nodeList.Count > 1)
            {
                index = 0;
            }

            Select(nodeList[index]);

            AppendStep(new StepCameraCenter(
                           BattleManager.engine3D.containerCamera,
                           nodeList[index].GetCenterPosition(), 2));
        }

        /// <summary>
        /// Hides the label of the previous destroyable and shows the name of the new one. A null
        /// argument only hides the old label.
        /// </summary>
        void OnHoveredDestroyable(INodeDestroyable nodeDestroyable)
        {
            if (lastHoverNodeDestroyable == nodeDestroyable) return;

            if (lastHoverNodeDestroyable != null)
            {
                AppendStep(new StepHUDINodeTextInfoForceHide(lastHoverNodeDestroyable));
            }

            lastHoverNodeDestroyable = nodeDestroyable;

            if (lastHoverNodeDestroyable != null)
            {
                AppendStep(new StepHUDINodeTextInfoShow(lastHoverNodeDestroyable, -1)
                          .SetLine1(lastHoverNodeDestroyable.GetName(), ColorConstant.msgActionStandard));
            }
        }

        /// <summary>
        /// Hovering the selected playable is ignored. The cursor preview is hidden, and the
        /// previous hover is cleared when the cursor leaves it or moves to another playable, before
        /// the new hover is stored.
        /// </summary>
        void OnHoveredPlayable(INodePlayable nodePlayable)
        {
            if (selectedPlayable == nodePlayable) return;

            AppendStep(new StepHUDCursorHide());

            if (nodePlayable == null || nodePlayable != nodePlayableHovered)
                UnHoverPlayable(nodePlayableHovered);

            nodePlayableHovered = nodePlayable;

            HoverPlayable(nodePlayableHovered);
        }

        /// <summary>
        /// When no playable is hovered any more, grid hover is triggered again at the cursor
        /// position so the placement preview comes back.
        /// </summary>
        void HoverPlayable(INodePlayable nodePlayable)
        {
            if (selectedPlayable == nodePlayable) return;

            if (nodePlayableHovered == null)
            {
                AppendStep(new StepInputInterpreterTriggerOnHovered<InputContextDeployMechanicusEntities,
                        InputInterpreterGridNode>(
                    InputManager
                       .Get<InputContextDeployMechanicusEntities, InputInterpreterMouse>()
                       .GetCursorPosition()));

                return;
            }

            AppendStep(new StepHUDINodeHover(nodePlayable));
        }

        /// <summary>
        /// Checks nodePlayableHovered, which at this point still holds the previous hover, because
        /// OnHoveredPlayable calls this before assigning the new value.
        /// </summary>
        void UnHoverPlayable(INodePlayable nodePlayable)
        {
            if (selectedPlayable == nodePlayable) return;
            if (nodePlayableHovered == null) return;

            AppendStep(new StepHUDINodeUnHover(nodePlayable));
        }

        /// <summary>
        /// Clicking a playable selects it and hides the placement preview until the grid is hovered
        /// again.
        /// </summary>
        void OnSelected(INodePlayable nodePlayable)
        {
            if (nodePlayable == selectedPlayable) return;

            Select(nodePlayable);

            AppendStep(new StepHUDCursorHide());
        }

        /// <summary>
        /// Sets end, which resumes Execute. It builds the result list with techpriests first, each
        /// group in set order, and passes it to OnEnd before Execute carries on.
        /// </summary>
        void OnStartBattle()
        {
            end = true;

            UIManager.GetUI<UIControl>().HideDeployment();

            var listTechpriestfirst = new List<INodePlayable>();
            foreach (var spawn in spawnedPlayables)
            {
                if (spawn is NodeTechpriest)
                    listTechpriestfirst.Add(spawn);
            }

            foreach (var spawn in spawnedPlayables)
            {
                if (!(spawn is NodeTechpriest))
                    listTechpriestfirst.Add(spawn);
            }

            OnEnd?.Invoke(listTechpriestfirst);
        }

        /// <summary>
        /// A destination is valid only if the playable can go on it and every node of its footprint
        /// there is walkable and inside the area.
        /// </summary>
        bool CanSpawn(INodePlayable playable,
                      [CanBeNull] GridNode destination)
        {
            if (destination == null) return false;
            if (!playable.CanGoOnGridNode(destination))
                return false;

            foreach (var gridNode in playable.GetGridNodes(destination))
            {
                //Permet de poser des unités multiples sur des cases touchés, exemple Dreadnought
                if (playable.GetSize() > 1 && playable.GetGridNodes()
                                                      .Contains(gridNode))
                {
                    continue;
                }

                if (!gridNode.Walkable) return false;

                if (!InArea(gridNode)) return false;
            }

            return true;
        }

        /// <summary>
        /// A node counts as inside the area if it is in availableGridNodes or is currently occupied
        /// by the selected playable. The occupied case only applies when the selection is one of
        /// the spawnable playables, so a placed unit can be moved around its own tiles.
        /// </summary>
        bool InArea(GridNode gridNode)
        {
            if (gridNode == null) return false;

            var selected = spawnablePlayables.Where(p => selectedPlayable == p);
            foreach (var nodePlayable in selected)
            {
                if (selectedPlayable.GetGridNodes()
                                    .Contains(gridNode))
                {
                    return true;
                }
            }

            return availableGridNodes.Contains(gridNode);
        }

        /// <summary>
        /// The portrait list holds the living Mechanicus units already in battle plus the units
        /// placed now, with techpriests moved to the front.
        /// </summary>
        void RefreshUICharacters()
        {
            var playables = new List<INodePlayable>(DungeonManager.GetMechanicusPlayableInBattleNotDead());
            playables.AddRange(spawnedPlayables);

            var listTechpriestfirst = new List<INodePlayable>();
            foreach (var spawn in playables)
            {
                if (spawn is NodeTechpriest)
                    listTechpriestfirst.Add(spawn);
            }

            foreach (var spawn in playables)
            {
                if (!(spawn is NodeTechpriest))
                    listTechpriestfirst.Add(spawn);
            }

            AppendStep(new StepUICharactersSet(listTechpriestfirst));
        }

        /// <summary>
        /// A normal deployment can always start. For a reinforcement the button is disabled when
        /// nothing would be fielded: for example 0 living units in battle and 0 placed.
        /// </summary>
        void RefreshStartButton()
        {
            if (!forReinforcement)
                battleDeployUI.startButton.SetState(UIStateButton.STATE.NORMAL);
            else
            {
                if (DungeonManager.GetMechanicusPlayableInBattleNotDead()
                                  .Count() + spawnedPlayables.Count <= 0)
                    battleDeployUI.startButton.SetState(UIStateButton.STATE.DISABLE);
                else
                    battleDeployUI.startButton.SetState(UIStateButton.STATE.NORMAL);
            }
        }
    }
}
