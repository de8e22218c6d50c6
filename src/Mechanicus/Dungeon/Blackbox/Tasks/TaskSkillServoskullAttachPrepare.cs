/*
 * Runs the targeting phase of the servoskull attach skill. Initialize floods the flying grid from
 * the servoskull's cell. From that flood it gathers the tactical point collectables and
 * destroyable nodes the servoskull can reach, marks them on the HUD and restricts skill input to
 * them. While the player hovers, the cached path to the hovered node is drawn and buff-derived
 * gains are listed. Selecting then runs the attach execute task and the skill end task on the last
 * hovered path. Initialize must finish before hovering means anything, because GetPath traces back
 * through the flood it builds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Pathfinding;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using GridNode = ZenveVik.PathFinding.GridNode;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillServoskullAttachPrepare : TaskSkillServoskullPrepare, ITaskInitializable
    {
        /// <summary>
        /// Flood computed once per Initialize from the servoskull's own flying-grid cell; every
        /// tracer in GetPath walks back through it, so it must be calculated before any GetPath
        /// call.
        /// </summary>
        private FloodPath fpath;
        private FloodPathTracer fpTracer;
        /// <summary>
        /// Path to the currently hovered node, taken from cachedPaths in OnHovered and handed to
        /// the execute task by StartMove.
        /// </summary>
        private GridPath path;
        /// <summary>
        /// Nodes the player may pick; also passed to the input interpreter as its constraint set.
        /// </summary>
        private HashSet<INodeServoskullFollowable> nodeServoskullFollowables = new HashSet<INodeServoskullFollowable>();

        private INode lastNodeHovered;
        /// <summary>
        /// Best path per reachable node, filled as a side effect of GetPath and cleared on each
        /// Initialize.
        /// </summary>
        private Dictionary<INode, GridPath> cachedPaths = new Dictionary<INode, GridPath>();
        private INodeMovable nodeMovable;
        private NodeServoskull nodeServoskull;
        private List<INodeDestroyable> destroyableNodes;
        /// <summary>
        /// Set before the base deactivation so that a still-running Initialize coroutine cannot
        /// re-show markers or a path afterwards.
        /// </summary>
        private bool isDeactivated = false;


        public TaskSkillServoskullAttachPrepare()
        {
        }

        public TaskSkillServoskullAttachPrepare(INodeSkillable nodeSkillable, Mechanicus.Dungeon.Data.Skills.ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
            // Shows the servoskull selection tutorial popup after the base preparation; the saved
            // story entry is passed along with the messages.
            yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleSelectServoskull.messages, SaveManager.Get().dataArk.story.tutoBattleSelectServoskull));
        }
        
        IEnumerator ITaskInitializable.Initialize()
        {
            // Refreshes base state first so that servoskull and item are current before the flood
            // is built from them.
            yield return base.Refresh();

            path = null;
            nodeMovable = servoskull as INodeMovable;
            nodeServoskull = servoskull as NodeServoskull;

            fpath = FloodPath.Construct(BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_Flying).GetNode(servoskull.GridNode.Position).graphNode, null);
            fpath.nnConstraint.graphMask = BattleManager.GridManager.GetGraphMask(GridManager.GRID.Grid_Flying);
            fpath.traversalProvider = nodeMovable.GetTraversalProvider();
            AstarPath.StartPath(fpath, false);
            // Blocks until the flood is complete, because the tracers built later read its result
            // synchronously.
            AstarPath.BlockUntilCalculated(fpath);

            // Clears the markers of the previous target set before the set is replaced and
            // rebuilt.
            HideHUD();
            cachedPaths.Clear();
            nodeServoskullFollowables = new HashSet<INodeServoskullFollowable>();
            yield return GetServoskullFollowableNodes();
            ShowHUD();
            
            // Only the collected nodes can be hovered or selected through this interpreter.
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeServoskullFollowable>().SetConstraints(nodeServoskullFollowables);
        }

        /// <summary>
        /// Fills nodeServoskullFollowables in two passes, first reachable tactical point
        /// collectables, then the filtered destroyables, and skips any node the servoskull already
        /// follows.
        /// </summary>
        IEnumerator GetServoskullFollowableNodes()
        {
            int i = 0;

            //Servoskull tactical point service
            foreach (INodeTacticalPointCollectable collectable in GetTacticalPointNodes())
            {
                if (nodeServoskull.data.Follow == collectable.Get())
                    continue;

                if (collectable is INodeServoskullFollowable nodeServoskullFollowable)
                {
                    nodeServoskullFollowables.Add(nodeServoskullFollowable);
                    i++;

                    // With a threshold of 1 the counter resets on every add, so the coroutine
                    // waits one frame after each node it accepts.
                    if (i >= 1)
                    {
                        i = 0;
                        yield return new CustomWaitForNextFrame();
                    }
                }
            }

            //Get destroyable nodes
            yield return GetDestroyableNodes();

            foreach (INodeDestroyable nodeDestroyable in destroyableNodes)
            {
                if (nodeServoskull.data.Follow == nodeDestroyable.Get())
                    continue;

                // Necron props pass GetDestroyableNodes as necrons but are kept out of the target
                // set here.
                if (nodeDestroyable is NodeNecronProps)
                    continue;

                if (nodeDestroyable is INodeServoskullFollowable nodeServoskullFollowable)
                {
                    nodeServoskullFollowables.Add(nodeServoskullFollowable);
                    i++;

                    if (i >= 1)
                    {
                        i = 0;
                        yield return new CustomWaitForNextFrame();
                    }
                }
            }
        }

        /// <summary>
        /// Lazily yields only collectables with a path; each GetPath call also caches that path as
        /// a side effect.
        /// </summary>
        IEnumerable<INodeTacticalPointCollectable> GetTacticalPointNodes()
        {
            foreach (INodeTacticalPointCollectable collectable in SearchINodeTacticalPointCollectableFactory.GetAllCollectable())
            {
                GridPath gridPath = GetPath(collectable);

                if (gridPath == null)
                    continue;

                yield return collectable;
            }
        }

        /// <summary>
        /// Builds destroyableNodes from active destroyables that are reachable and not
        /// scan-disabled. Own living units are accepted only when the casting item carries the
        /// matching servoskull buff; any necron is accepted as well.
        /// </summary>
        IEnumerator GetDestroyableNodes()
        {
            destroyableNodes = new List<INodeDestroyable>();
            INodeBuffable nodeBuffable = item as INodeBuffable;

            foreach (INodeDestroyable nodeDestroyable in SearchINodeDestroyableFactory.GetAllActive())
            {
                //Chech if node it's not currently followed
                if (nodeServoskull.data.Follow == nodeDestroyable.Get())
                    continue;

                //Check if target is not being scan
                if (nodeDestroyable is INodeBuffable targetBuffable)
                {
                    if (targetBuffable.GetBuffs().Get<BuffDisableScan>() != null)
                        continue;
                }

                //Check if there is a valid path to node
                GridPath path = GetPath(nodeDestroyable);
                // Waits a frame after every path computation, whether or not the node is kept,
                // which spreads the blocking tracer work across frames.
                yield return new CustomWaitForNextFrame();

                if (path == null)
                    continue;

                //Check if node it's from player, a necron or an allied
                if (nodeDestroyable.GetNodePlayer() == DungeonManager.GetMechanicus() && SearchAllConstraints.NotDead(nodeDestroyable) && nodeBuffable != null)
                {
                    if (nodeBuffable.GetBuffs().Has<BuffServoskullRepair>() && nodeDestroyable.IsTechpriest())
                    {
                        //Alow all techpriest
                        destroyableNodes.Add(nodeDestroyable);
                        continue;
                    }

                    // Troops need BuffServoskullTroopBuff. Any other controllable own unit needs
                    // BuffServoskullTpBuff.
                    if (nodeDestroyable is INodeControllable nodeControllable)
                    {
                        if (nodeBuffable.GetBuffs().Has<BuffServoskullTroopBuff>() && nodeControllable.IsTroop())
                        {
                            //Alow all troops
                            destroyableNodes.Add(nodeDestroyable);
                            continue;
                        }

                        if (nodeBuffable.GetBuffs().Has<BuffServoskullTpBuff>() && nodeControllable.IsTroop() == false)
                        {
                            //Alow all fierty props
                            destroyableNodes.Add(nodeDestroyable);
                            continue;
                        }
                    }
                }

                // Reached by own units that matched no buff branch, and by every other owner; of
                // these only necrons are kept.
                if (nodeDestroyable.IsNecron())
                {
                    destroyableNodes.Add(nodeDestroyable);
                    continue;
                }
            }
        }

        /// <summary>
        /// Traces a path from each outline cell of the node back to the servoskull through the
        /// flood and keeps the shortest one. Example: outline distances of 5, 3 and unreachable
        /// give the 3 path, with the unreachable cell skipped. Returns null when no cell is
        /// reachable.
        /// </summary>
        GridPath GetPath(INode node)
        {
            GridPath _path = null;
            float bestDistance = float.MaxValue;

            foreach (GridNode gridNode in node.GetOutlineGridNodes())
            {
                FloodPathTracer fpTracer = FloodPathTracer.Construct(gridNode.Position, fpath, null);
                fpTracer.nnConstraint.graphMask = BattleManager.GridManager.GetGraphMask(GridManager.GRID.Grid_Flying);
                fpTracer.traversalProvider = nodeMovable.GetTraversalProvider();
                AstarPath.StartPath(fpTracer, false);
                AstarPath.BlockUntilCalculated(fpTracer);

                GridPath testPath = new GridPath(BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_Flying), fpTracer, null);

                if (testPath.GetLast() == null)
                    continue;

                // The distance is compared before the extra end point is appended, so that point
                // does not affect which outline cell wins.
                if (bestDistance > testPath.GetDistance())
                {
                    bestDistance = testPath.GetDistance();
                    _path = testPath;

                    //We need to add another point if the node has a top ex: Boat
                    if (node is INodeServoskullFollowable nodeServoskullFollowable)
                    {
                        // Adds the attach point on the followable's container at the offset for
                        // the next free index, kept at the height of the traced end so that the
                        // final segment stays level.
                        Vector3 lastPosition = nodeServoskullFollowable.GetContainer().position + nodeServoskullFollowable.GetOffset(SearchNodeServoskullConstraints.GetNextIndexPosition(node.Get()));
                        lastPosition.y = testPath.GetLast().Position.y;
                        testPath.AddPosition(lastPosition);
                    }
                }
            }

            if (_path == null)
                return null;

            // Seeker modifiers are applied only to the winning path, after the loop.
            _path.ApplyModifiers(nodeMovable.GetSeeker());

            //Save path
            if (cachedPaths.ContainsKey(node) == false)
            {
                cachedPaths.Add(node, _path);
            }

            return _path;
        }

        public override void Activate()
        {
            base.Activate();

            InputManager.Get<InputContextControlSkill, InputInterpreterINodeServoskullFollowable>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeServoskullFollowable>().OnSelected += OnSelected;

            // Turns off the INTERACT subtask while the servoskull target is being chosen.
            Mechanicus.Dungeon.Blackbox.BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
        }

        public override void Deactivate()
        {
            // Set before anything else so that ShowHUD and ShowPath are suppressed from this point
            // on.
            isDeactivated = true;

            base.Deactivate();

            InputManager.Get<InputContextControlSkill, InputInterpreterINodeServoskullFollowable>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeServoskullFollowable>().OnSelected -= OnSelected;

            // Clears markers, info text and any drawn path left by hovering.
            HideHUD();
        }

        private void OnHovered(INodeServoskullFollowable node)
        {
            // Removes the previous hover's info and path first, so only one node is ever
            // annotated.
            if (lastNodeHovered != null)
            {
                AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeHovered));
                HidePath();
            }

            if (node == null)
            {
                lastNodeHovered = null;

                return;
            }

            INodeDestroyable nodeDestroyable = node as INodeDestroyable;
            INodeTacticalPointCollectable nodeTacticalPointCollectable = node as INodeTacticalPointCollectable;
            INodeBuffable nodeBuffable = item as INodeBuffable;

            // Hovers over nodes outside the target set leave lastNodeHovered and path unchanged.
            if (nodeServoskullFollowables.Contains(node) == false)
                return;

            lastNodeHovered = node;


            // On a cache miss the out argument sets path to null, so a following selection stops
            // in StartMove's guard.
            if (cachedPaths.TryGetValue(lastNodeHovered, out path) == false)
                return;


            //Info
            List<TextInfo> infos = new List<TextInfo>();

            // For necrons the info shows a scan line plus the damage from the caster's attack
            // buff, when that buff is present.
            if (nodeDestroyable != null && nodeDestroyable.IsNecron())
            {
                infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Scan), Color.white));

                if (nodeBuffable != null)
                {
                    BuffServoskullAttack buffServoskullAttack = nodeBuffable.GetBuffs().Get<BuffServoskullAttack>() as BuffServoskullAttack;
                
                    if (buffServoskullAttack != null)
                    {
                        infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Deal_Damage, buffServoskullAttack.GetNbDamage()), ColorConstant.health));
                    }
                }
            }

            // For own controllable units, troops show the troop buff's damage, movement and
            // critical values; other units show the TP buff's damage and the repair buff's
            // physical and energy armour.
            if (nodeDestroyable != null && nodeDestroyable.GetNodePlayer() == DungeonManager.GetMechanicus())
            {
                INodeControllable nodeControllable = nodeDestroyable as INodeControllable;

                if (nodeControllable != null)
                {
                    //Check if Troop
                    if (nodeBuffable != null && nodeControllable.IsTroop())
                    {
                        BuffServoskullTroopBuff buffServoskullTroopBuff = nodeBuffable.GetBuffs().Get<BuffServoskullTroopBuff>() as BuffServoskullTroopBuff;

                        if (buffServoskullTroopBuff != null)
                        {
                            infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Damage, buffServoskullTroopBuff.GetAttributeDamage().GetValue()), ColorConstant.upData));
                            infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Movement, buffServoskullTroopBuff.GetAttributeMovement().GetValue()), ColorConstant.upData));
                            infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Critical, buffServoskullTroopBuff.GetAttributeCritical().GetValue()), ColorConstant.upData));
                        }
                    }

                    //Check if TP
                    if (nodeBuffable != null && nodeControllable.IsTroop() == false)
                    {
                        BuffServoskullTpBuff buffServoskullTpBuff = nodeBuffable.GetBuffs().Get<BuffServoskullTpBuff>() as BuffServoskullTpBuff;

                        if (buffServoskullTpBuff != null)
                        {
                            infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Damage, buffServoskullTpBuff.GetAttributeDamage().GetValue()), ColorConstant.upData));
                        }

                        BuffServoskullRepair buffServoskullRepair = nodeBuffable.GetBuffs().Get<BuffServoskullRepair>() as BuffServoskullRepair;

                        if (buffServoskullRepair != null)
                        {
                            infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Armor_Physic, buffServoskullRepair.GetNbArmorPhys()), ColorConstant.armorPhysical));
                            infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Armor_Energ, buffServoskullRepair.GetNbArmorEner()), ColorConstant.armorEnergetic));
                        }
                    }
                }
            }

            if (nodeTacticalPointCollectable != null && nodeTacticalPointCollectable.CanBeCollected())
            {
                // One point by default; with the extract buff the collectable's full value
                // applies. Example: a value of 3 with 2 empty cognition clamps to 2, and with 0
                // empty cognition the error line is shown on the caster instead of a gain.
                int tp = 1;

                //Check if there is extract points
                if (nodeBuffable != null && nodeBuffable.GetBuffs().Get<BuffServoskullExtract>() != null)
                {
                    tp = nodeTacticalPointCollectable.GetTacticalPoint();
                }

                tp = Mathf.Clamp(tp, 0, SearchNodePlayerConstraints.GetEmptyCognition());

                if (tp == 0)
                {
                    AppendStep(new StepHUDINodeTextInfoShow(item, 1.3f).SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Error_Cognition_Full), ColorConstant.cognitionUIColor));
                }
                else
                {
                    infos.Add(new TextInfo(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition, tp), ColorConstant.cognitionUIColor));
                }
            }

            // Every collected line goes into one info step on the hovered node, which is shown
            // even when the list is empty.
            StepHUDINodeTextInfoShow stepHUDINodeTextInfoShow = new StepHUDINodeTextInfoShow(lastNodeHovered, -1);

            foreach (TextInfo info in infos)
            {
                stepHUDINodeTextInfoShow.SetLine(info.text, info.color);
            }

            AppendStep(stepHUDINodeTextInfoShow);
            ShowPath();
        }

        /// <summary>
        /// The node argument is not used; the move relies on the path and node from the last hover.
        /// </summary>
        private void OnSelected(INode node)
        {
            StartBlackboxRoutine(StartMove());
        }

        
        void ShowHUD()
        {
            if (isDeactivated)
                return;

            //WorldSpace info
            foreach (INode node in nodeServoskullFollowables)
            {
                AppendStep(new StepHUDINodeSelectServoskull(node));
            }
        }

        /// <summary>
        /// Draws a cursor at the path end and a line along the path, both raised by 1.5 units. For
        /// followable nodes the cursor looks at the target's look-at point for the next index;
        /// otherwise it looks at the path end.
        /// </summary>
        void ShowPath()
        {
            if (isDeactivated)
                return;

            if (path == null)
                return;

            List<Vector3> vectorPath = path.GetVectorPath();
            Vector3 lookAt = vectorPath.Last();

            if (lastNodeHovered is INodeServoskullFollowable nodeServoskullFollowable)
            {
                int index = SearchNodeServoskullConstraints.GetNextIndexPosition(lastNodeHovered.Get());

                lookAt = nodeServoskullFollowable.GetLookAtTarget(index).position;
            }

            Color pathColor = ColorConstant.defaultWorldColor;

            AppendStep(
                new StepHUDCursorShow(vectorPath.Last(), servoskull.GetNodeRenderer(), lookAt, Vector3.up * 1.5f, 1, pathColor)
            );

            AppendStep(
                new StepHUDLineDraw(servoskull, vectorPath, pathColor, 4, Vector3.up * 1.5f, AssetLibrary.Get<HUDLibrary>().matPathLine, servoskull)
            );
        }

        /// <summary>
        /// Leaves without acting if there is no hovered path or the servoskull entity is gone.
        /// </summary>
        IEnumerator StartMove()
        {
            if (path == null || servoskull == null || servoskull.Get() == null)
                yield break;

            Node follow = null;

            if (lastNodeHovered != null)
            {
                follow = lastNodeHovered.Get();
            }

            AppendStep(
                new StepCameraFollow(BattleManager.engine3D.containerCamera, () => { return servoskull.Get().transform.position; })
            );

            AppendStep(
                new StepFmodEventPlayOneShot("event:/UI/M_UI_Move")
            );

            //Execute action
            yield return Execute(new TaskSkillServoskullAttachExecute(item, skill, path, follow));
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }

        /// <summary>
        /// Safe to call repeatedly: it only queues hide steps for the current target set, the
        /// hovered info and the path.
        /// </summary>
        void HideHUD()
        {
            //WorldSpace info
            foreach (INode node in nodeServoskullFollowables)
            {
                AppendStep(new StepHUDINodeUnSelectServoskull(node));
            }

            if (lastNodeHovered != null)
            {
                AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeHovered));
            }

            HidePath();
        }

        void HidePath()
        {
            AppendStep(
                new StepHUDCursorHide()
            );

            AppendStep(
                new StepHUDLineHide(servoskull)
            );
        }

        /// <summary>
        /// Pairs a localized info line with the colour used when adding it to the hover info step.
        /// </summary>
        private struct TextInfo
        {
            public string text;
            public Color color;

            public TextInfo(string text, Color color)
            {
                this.text = text;
                this.color = color;
            }
        }
    }
}
