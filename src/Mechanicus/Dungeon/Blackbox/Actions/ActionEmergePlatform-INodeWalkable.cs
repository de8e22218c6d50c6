/*
 * Gameplay actions for emerging and flying platforms, grid nodes, area triggers, attribute
 * modifiers and node teleports. Each action splits its work in two: ManageGameEffects changes game
 * state through Apply, and ManageSteps queues presentation steps through AppendStep.
 * ActionINodeTeleport stores the platforms it finds in ManageGameEffects and reads them back in
 * ManageSteps, so its effects phase has to run before its steps phase. The area trigger pair is
 * linked the same way: ActionIAreaTriggerActive saves an outline on the trigger's info and builds
 * line ids from it, and ActionIAreaTriggerDeactive rebuilds those same ids from that outline to
 * hide the lines.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Grid;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Runs when an emerge platform has finished rising. It turns its physics back on, rescans
    /// pathfinding over its footprint and reactivates the nodes it carries.
    /// </summary>
    public class ActionEmergePlatformEmergeEnded : ActionItem<EmergePlatform>
    {
        public ActionEmergePlatformEmergeEnded(EmergePlatform platform) : base(platform)
        {
        }

        /// <summary>
        /// The order matters: colliders are enabled first, then the footprint is scanned and the
        /// graph updates are flushed, and only after that do controllable nodes mark their own
        /// cells as not walkable.
        /// </summary>
        public override void ManageGameEffects()
        {
            //Add colliders
            foreach (var cooldown in item.GetComponentsInChildren<Collider>(true))
                cooldown.enabled = true;

            //Scan all new gridnodes
            foreach (var grid in BattleManager.GridManager.GetGrids())
                for (int i = 0; i < item.data.gridNodes.Count; i++)
                {
                    // Every grid is queried at the position of every platform grid node, so a
                    // platform with 3 grid nodes over 2 grids produces 6 scan effects.
                    var node = grid.GetNode(item.data.gridNodes[i].Position);
                    Apply(new GameEffectGridNodeAStarScan(node));
                }
            // FlushGraphUpdates makes the A* library apply its queued graph updates right away, so
            // the walkability changes below start from the freshly scanned graph.
            AstarPath.active.FlushGraphUpdates();

            //Activate and restore stuff
            foreach (var node in ((INodeContainer)item).GetNodes())
            {
                // A node can carry several of these components, and each is checked on its own, so
                // one node may receive several effects in this loop.
                var desktop = node.GetComponent<INodeControllable>();
                if (desktop != null)
                {
                    Apply(new GameEffectINodeControllableActiveSet(desktop, true));
                    // Each cell occupied by a controllable node is set to not walkable, which
                    // matches the false flag given to GameEffectGridNodeWalkable.
                    foreach (var gridnode in desktop.GetGridNodes())
                        Apply(new GameEffectGridNodeWalkable(gridnode, false, true));
                }

                var box = node.GetComponent<INodeInteractive>();
                if (box != null)
                {
                    Apply(new GameEffectINodeInteractiveEnable(box));
                }

                var tpnode = node.GetComponent<INodeTacticalPointCollectable>();
                if (tpnode != null)
                {
                    Apply(new GameEffectINodeTacticalPointCollectableActive(tpnode, true));
                    // Only a NodeTacticalPointNecronArchive also gets refilled and gets the HUD
                    // bar and model steps; other collectables are only reactivated.
                    var archive = tpnode as NodeTacticalPointNecronArchive;
                    if (archive != null)
                    {
                        // Refill is called directly on the node rather than through Apply, and it
                        // takes the literal 10.
                        tpnode.Refill(10);
                        AppendStep(new StepHUDTacticalPointBarShow(tpnode));
                        // Enable is passed as a delegate, so it runs when the step plays, not
                        // while effects are being applied.
                        AppendStep(new StepCallMethod(archive.Model.Enable));
                    }
                }

                var props = node.GetComponent<NodeNecronProps>();
                if (props != null)
                {
                    // Passes false here, while ActionEmergePlatformInitNotEmerged passes true for
                    // the same effect.
                    Apply(new GameEffectNodeNecronPropsDisable(props, false));
                }
            }
        }

        public override void ManageSteps()
        {

        }
    }

    /// <summary>
    /// Sets up an emerge platform. It refreshes its grid nodes with a zero offset, then registers
    /// every Node under its container, inactive children included, because of the true argument to
    /// GetComponentsInChildren.
    /// </summary>
    public class ActionEmergePlatformInit : ActionItem<EmergePlatform>
    {
        public ActionEmergePlatformInit(EmergePlatform platform) : base(platform)
        {
        }

        public override void ManageGameEffects()
        {
            //Refresh grid
            Apply(new GameEffectIPlatformRefreshGridNode(item, Vector3.zero));

            //Add nodes
            foreach (var node in ((INodeContainer)item).GetContainer().GetComponentsInChildren<Node>(true))
            {
                Apply(new GameEffectINodeContainerAdd(item, node));
            }
        }

        public override void ManageSteps()
        {

        }
    }

    /// <summary>
    /// Counterpart of ActionEmergePlatformEmergeEnded. It deactivates the same node components but
    /// leaves colliders, the pathfinding scan and grid walkability untouched.
    /// </summary>
    public class ActionEmergePlatformInitNotEmerged : ActionItem<EmergePlatform>
    {
        public ActionEmergePlatformInitNotEmerged(EmergePlatform platform) : base(platform)
        {
        }

        public override void ManageGameEffects()
        {
            //Deactiveate node
            foreach (var node in ((INodeContainer)item).GetNodes())
            {
                var desktop = node.GetComponent<INodeControllable>();
                if (desktop != null)
                {
                    Apply(new GameEffectINodeControllableActiveSet(desktop, false));
                }

                var box = node.GetComponent<INodeInteractive>();
                if (box != null)
                {
                    Apply(new GameEffectINodeInteractiveDisable(box));
                }

                var tpnode = node.GetComponent<INodeTacticalPointCollectable>();
                if (tpnode != null)
                {
                    Apply(new GameEffectINodeTacticalPointCollectableActive(tpnode, false));
                }

                var props = node.GetComponent<NodeNecronProps>();
                if (props != null)
                {
                    Apply(new GameEffectNodeNecronPropsDisable(props, true));
                }
            }
        }

        public override void ManageSteps()
        {

        }
    }

    /// <summary>
    /// Applied when the battle is initialised. It only does something for a platform whose data
    /// says it has not emerged yet.
    /// </summary>
    public class ActionEmergePlatformOnBattleInizialized : ActionItem<EmergePlatform>
    {
        public ActionEmergePlatformOnBattleInizialized(EmergePlatform platform) : base(platform)
        {
        }

        public override void ManageGameEffects()
        {
            if (!item.data.isEmerged)
            {
                //Remove colliders
                foreach (var cooldown in item.GetComponentsInChildren<Collider>(true))
                    cooldown.enabled = false;
            }
        }

        public override void ManageSteps()
        {
            if (!item.data.isEmerged)
            {
                var end = item.gameObject.transform.position;
                // X and z are kept and only the height is set to -20. The tween is given a
                // duration of 0f and the current rotation, so the platform jumps there without
                // turning.
                end.y = -20;
                AppendStep(new StepTransformTweenTransform(item.gameObject.transform, end, item.gameObject.transform.eulerAngles, 0f));
            }
        }
    }

    /// <summary>
    /// Moves a flying platform along a path. It also shifts its grid footprint and the nodes it
    /// carries, and calls onPlatformMoveEnded when the translation step ends.
    /// </summary>
    public class ActionFlyingPlatformActivate : ActionItem<FlyingPlatform>
    {
        readonly FlyingPlatformPath path;
        readonly System.Action onPlatformMoveEnded;

        public ActionFlyingPlatformActivate(FlyingPlatform platform, FlyingPlatformPath path, System.Action onPlatformMoveEnded) : base(platform)
        {
            this.path = path;
            this.onPlatformMoveEnded = onPlatformMoveEnded;
        }

        /// <summary>
        /// Example: if the position goes from (2,0,0) to (6,0,0), a carried node at (3,0,1) is
        /// moved to (7,0,1). The grid refresh offset, by contrast, is measured from the first point
        /// of the platform's first path, not from the position before the move.
        /// </summary>
        public override void ManageGameEffects()
        {
            //Copia predente griglia
            var old = new List<GridNode>(item.data.gridNodes);

            //Update movement
            Vector3 offsetNode = item.data.Position;

            //Platform update movement
            Apply(new GameEffectFlyingPlatformSetPath(item, path));
            Apply(new GameEffectFlyingPlatformMove(item, path.GetLastPoint()));

            // Read again after GameEffectFlyingPlatformMove, so this holds the platform's new
            // position.
            Vector3 offset = item.data.Position;
            Debug.Log($"Offset {offset} {item.data.GetFirstPath().GetFirstPoint()} {offset - item.data.GetFirstPath().GetFirstPoint()}");

            //Refresh grid platform
            Apply(new GameEffectIPlatformRefreshGridNode(item, offset - item.data.GetFirstPath().GetFirstPoint()));


            //Change position to node of platform
            foreach (var node in ((INodeContainer)item).GetNodes())
                Apply(new GameEffectINodeChangePosition(node, node.Position + offset - offsetNode));

            //Exit if nodes is empty
            if (old.Count == 0)
                return;
        }

        /// <summary>
        /// Queues a start step, then the translation through the path points with 8f and the
        /// completion callback attached, then a stop step.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepFlyingPlatformMoveStart(item));
            AppendStep(new StepGameObjectTranslate(item.gameObject, path.GetPoints(), 8f).SetStepEnded(onPlatformMoveEnded));
            AppendStep(new StepFlyingPlatformMoveStop(item));
        }
    }

    /// <summary>
    /// Sets up a flying platform in the same way as ActionEmergePlatformInit. It adds a per-grid A*
    /// scan of its footprint but does not flush the graph updates here.
    /// </summary>
    public class ActionFlyingPlatformInit : ActionItem<FlyingPlatform>
    {
        public ActionFlyingPlatformInit(FlyingPlatform platform) : base(platform)
        {
        }

        public override void ManageGameEffects()
        {
            //Refresh grid
            Apply(new GameEffectIPlatformRefreshGridNode(item, Vector3.zero));

            //Scan
            foreach (var grid in BattleManager.GridManager.GetGrids())
                for (int i = 0; i < item.data.gridNodes.Count; i++)
                {
                    var node = grid.GetNode(item.data.gridNodes[i].Position);
                    Apply(new GameEffectGridNodeAStarScan(node));
                }

            //Add nodes
            foreach (var node in ((INodeContainer)item).GetContainer().GetComponentsInChildren<Node>(true))
            {
                Apply(new GameEffectINodeContainerAdd(item, node));
            }
        }

        public override void ManageSteps()
        {
            //Imposto posizione iniziale
            AppendStep(new StepFlyingPlatformUpdatePath(item));
        }
    }

    /// <summary>
    /// Wraps a single GridNodeWalkable effect so a cell's walkability can be set as a standalone
    /// action.
    /// </summary>
    public class ActionGridNodeWalkable : ActionItem<GridNode>
    {
        readonly bool walkable;

        public ActionGridNodeWalkable(GridNode gridNode, bool walkable) : base(gridNode)
        {
            this.walkable = walkable;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectGridNodeWalkable(item, walkable, true));
        }

        public override void ManageSteps()
        {

        }
    }

    public class ActionIAreaSpawnRefreshGridNode : ActionItem<IAreaSpawn>
    {
        public ActionIAreaSpawnRefreshGridNode(IAreaSpawn areaSpawn) : base(areaSpawn)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectIAreaSpawnRefreshGridNode(item));
        }

        public override void ManageSteps()
        {

        }
    }

    /// <summary>
    /// Draws the outline of an area trigger as HUD lines. The two flags default to false and are
    /// set through the fluent setters, which return this so they can be chained.
    /// </summary>
    public class ActionIAreaTriggerActive : ActionItem<IAreaTrigger>
    {
        bool showUnwalkable = false;
        bool forceShow = false;

        public ActionIAreaTriggerActive(IAreaTrigger areaTrigger) : base(areaTrigger)
        {
        }

        public ActionIAreaTriggerActive SetForceShow(bool value)
        {
            forceShow = value;
            return this;
        }

        public ActionIAreaTriggerActive SetShowUnwalkable(bool value)
        {
            showUnwalkable = value;
            return this;
        }

        public override void ManageGameEffects()
        {

        }

        public override void ManageSteps()
        {
            // Nothing is drawn unless the trigger is already shown or the caller forces it.
            if (!forceShow && !item.IsShown())
                return;

            var walkables = new HashSet<GridNode>();
            var positions = new List<Vector3>();
            var normals = new List<Vector3>();

            foreach (var grid in item.GetGridNodes())
            {
                // Cells that are not walkable are left out of the outline unless showUnwalkable
                // was set.
                if (!showUnwalkable && !grid.Walkable)
                    continue;

                var pos = new Vector3(grid.Position.x - item.Position.x, grid.Position.y - item.Position.y, grid.Position.z - item.Position.z);

                positions.Add(pos);
                normals.Add(grid.slope);
                walkables.Add(grid);
            }

            // The outline is stored on the trigger's info so that ActionIAreaTriggerDeactive can
            // walk the same lines later to hide them.
            item.GetInfo().outline = new GridBorderOutsideOutline(walkables, new HashSet<GridNode>(), 0);

            int i = 0;
            foreach (var line in item.GetInfo().outline.GetLines())
            {
                // Each line is drawn twice: once at zero offset and once raised by 0.2 units. The
                // ids are the trigger's hash code plus "AreaTrigger" or "AreaTrigger2" plus the
                // line index, and both lines are parented to the trigger's game object.
                AppendStep(new StepHUDLineDraw(item.GetHashCode() + "AreaTrigger" + i,
                    line.GetPoints(),
                    Color.white, 4f, Vector3.zero, AssetLibrary.Get<HUDLibrary>().matAreaLine).SetParent(item.GetGameObject().transform));

                AppendStep(new StepHUDLineDraw(item.GetHashCode() + "AreaTrigger2" + i,
                    line.GetPoints(),
                    Color.white, 4f, Vector3.up * 0.2f, AssetLibrary.Get<HUDLibrary>().matAreaLine).SetParent(item.GetGameObject().transform));

                i++;
            }
        }
    }

    /// <summary>
    /// Hides what ActionIAreaTriggerActive drew by rebuilding the same line ids from the stored
    /// outline. If no outline was stored, only the shape hide step is queued.
    /// </summary>
    public class ActionIAreaTriggerDeactive : ActionItem<IAreaTrigger>
    {
        public ActionIAreaTriggerDeactive(IAreaTrigger areaTrigger) : base(areaTrigger)
        {
        }

        public override void ManageGameEffects()
        {

        }

        public override void ManageSteps()
        {
            // A trigger with no info gets no steps at all.
            if (item.GetInfo() == null)
                return;

            // Hides a shape whose id has no index suffix; none of the steps in this document
            // create a shape with that id.
            AppendStep(new StepHUDShapeHide(item.GetHashCode() + "AreaTrigger"));

            if (item.GetInfo().outline!=null)
            {
                int i = 0;
                foreach (var line in item.GetInfo().outline.GetLines())
                {
                    AppendStep(new StepHUDLineHide(item.GetHashCode() + "AreaTrigger" + i));
                    AppendStep(new StepHUDLineHide(item.GetHashCode() + "AreaTrigger2" + i));
                    i++;
                }
            }
        }
    }

    public class ActionIAreaTriggerRefreshGridNode : ActionItem<IAreaTrigger>
    {
        public ActionIAreaTriggerRefreshGridNode(IAreaTrigger areaTrigger) : base(areaTrigger)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectIAreaTriggerRefreshGridNode(item));
        }

        public override void ManageSteps()
        {

        }
    }

    public class ActionIAreaTriggerTrigger : ActionItem<IAreaTrigger>
    {
        public ActionIAreaTriggerTrigger(IAreaTrigger areaTrigger) : base(areaTrigger)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectIAreaTriggerTrigger(item));
        }

        public override void ManageSteps()
        {

        }
    }

    /// <summary>
    /// Adds every given attribute as a modifier through a single effect. The NotNull annotation
    /// only guides static analysis and does not check anything at run time.
    /// </summary>
    public class ActionIAttributableAddModifier : ActionItem<IAttributable>
    {
        readonly Data.Attributes.Attribute[] attributes;

        public ActionIAttributableAddModifier(IAttributable attributable, [JetBrains.Annotations.NotNull] params Data.Attributes.Attribute[] attributes) : base(attributable)
        {
            this.attributes = attributes;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectIAttributableAddModifiers(item, attributes));
        }

        public override void ManageSteps()
        {

        }
    }

    /// <summary>
    /// Mirror of ActionIAttributableAddModifier; it removes the same kind of attribute array
    /// through a single effect.
    /// </summary>
    public class ActionIAttributableRemoveModifier : ActionItem<IAttributable>
    {
        readonly Data.Attributes.Attribute[] attributes;

        public ActionIAttributableRemoveModifier(IAttributable attributable, [JetBrains.Annotations.NotNull] params Data.Attributes.Attribute[] attributes) : base(attributable)
        {
            this.attributes = attributes;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectIAttributableRemoveModifiers(item, attributes));
        }

        public override void ManageSteps()
        {

        }
    }

    /// <summary>
    /// Moves a node to a world position. It keeps platform membership, grid occupancy and any
    /// followers consistent with the move.
    /// </summary>
    public class ActionINodeTeleport : ActionItem<INode>
    {
        readonly Vector3 destination;
        bool updateWalkable;
        /// <summary>
        /// Set in ManageGameEffects and read in ManageSteps; they stay null if that method has not
        /// run or no platform was found.
        /// </summary>
        INodeContainer oldPlatform, newPlatform;

        public ActionINodeTeleport(INode node, Vector3 destination, bool updateWalkable = true) : base(node)
        {
            this.destination = destination;
            this.updateWalkable = updateWalkable;
        }

        /// <summary>
        /// Steps in order: leave the old platform, free the old cells, move, move the followers,
        /// occupy the new cells, then join a new platform. The second platform lookup comes after
        /// the position change, and the new cells are occupied only after the node has moved.
        /// </summary>
        public override void ManageGameEffects()
        {
            //Search old platform
            oldPlatform = SearchFlyingPlatformFactory.GetPlatform(item.GridNode);
            if (oldPlatform != null)
                Apply(new GameEffectINodeContainerRemove(oldPlatform, item.Get()));

            //Rilascio griglia
            if (updateWalkable)
                Apply(new GameEffectINodeWalkable(item, true));

            //Cambio posizione
            Apply(new GameEffectINodeChangePosition(item, destination));


            //Elementi a remoto
            foreach (var server in SearchNodeServoskullFactory.GetAll())
            {
                //Cercha se link a quel Node
                if (server.data.Follow != item.Get())
                    continue;

                Apply(new GameEffectINodeChangePosition(server, destination));
            }

            //Aggiornamento griglia
            if (updateWalkable)
                Apply(new GameEffectINodeWalkable(item, false));

            //Search new platform
            newPlatform = SearchFlyingPlatformFactory.GetPlatform(item.GridNode);
            if (newPlatform != null)
                Apply(new GameEffectINodeContainerAdd(newPlatform, item.Get()));
        }

        public override void ManageSteps()
        {
            //Parent remove
            if (oldPlatform != null)
                AppendStep(new StepTransformReparent(item.Get().transform, null, false));

            AppendStep(new StepINodeTeleport(item, destination));

            foreach (var server in SearchNodeServoskullFactory.GetAll())
            {
                //Cercha se link a quel Node
                if (server.data.Follow != item.Get())
                    continue;

                // Followers are teleported in the presentation as well, using the same filter as
                // in the effects phase.
                AppendStep(new StepINodeTeleport(server, destination));
            }

            //Parent add
            if (newPlatform != null)
                AppendStep(new StepTransformReparent(item.Get().transform, newPlatform.GetContainer(), false));
        }
    }

    /// <summary>
    /// Sets a node's walkability through a single effect, with one exception for dead nodes.
    /// </summary>
    public class ActionINodeWalkable : ActionItem<INode>
    {
        bool walkable;

        public ActionINodeWalkable(INode node, bool walkable) : base(node)
        {
            this.walkable = walkable;
        }

        public override void ManageGameEffects()
        {
            var destroyable = item as INodeDestroyable;
            // A request to make cells not walkable is dropped for a destroyable node that is dead
            // and cannot be revived. A request to make cells walkable always goes through.
            if (!walkable && destroyable != null && !destroyable.IsReviveable() && SearchAllConstraints.Dead(destroyable))
                return;

            //Cambio walkable
            Apply(new GameEffectINodeWalkable(item, walkable));
        }

        public override void ManageSteps()
        {

        }
    }
}
