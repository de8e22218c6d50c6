/*
 * Drives the aiming phase of a cone-shaped skill: it follows the hovered grid node, places a cone
 * preview there facing targetPosition, and reruns a target search from that node on each change.
 * Hover events go to OnHovered, which stores the node and calls RefreshRadius, then SearchTargets,
 * which replaces search and calls ShowUi; search, coneShape and hoveredNode are the state they
 * share. A left click with at least one target starts Use, which passes the targets and node to
 * the execute task and then ends the skill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using ZenveVik.Utils.Decals;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillNoiseReductorPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        /// <summary>
        /// Point that the cone faces and the search looks at; for the cone only its x and z are
        /// used, with y taken from the hovered node.
        /// </summary>
        protected Vector3 targetPosition;
        
        private SkillBehaviourTarget bTarget;
        private UnlitConeObject coneShape;
        /// <summary>
        /// Result of the latest search from hoveredNode; null until the first hover and replaced by
        /// a new object on each hover change.
        /// </summary>
        protected TargetDestroyableSearch search;

        /// <summary>
        /// Last node under the cursor; it is reset to null when hover reports no node, and then
        /// RefreshRadius and SearchTargets do nothing and a click only adds an error step.
        /// </summary>
        private GridNode hoveredNode;

        public TaskSkillNoiseReductorPrepare()
        {
        }

        public TaskSkillNoiseReductorPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
        
        IEnumerator ITaskInitializable.Initialize()
        {
            // Read first, because ShowUi and SearchTargets take the cone settings and search info
            // from bTarget's default info.
            bTarget = skill.Get<SkillBehaviourTarget>();
            HideUi(true);

            yield break;
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // Does nothing unless a node is already hovered; otherwise it re-places the cone and
            // repeats the search for that node.
            RefreshRadius();
        }

        public override void Activate()
        {
            base.Activate();
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
            // Interaction subtasks stay off while aiming, and each handler added here must be
            // removed in Deactivate, since a C# event keeps calling every handler added to it and
            // calls a handler added twice twice.
            InputManager.Get<InputContextControlSkill, InputInterpreterGridNode>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnLeftClickUpAsButton += OnLeftClickUpAsButton;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            InputManager.Get<InputContextControlSkill, InputInterpreterGridNode>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnLeftClickUpAsButton -= OnLeftClickUpAsButton;
            HideUi();
        }

        private void ShowUi()
        {
            foreach (TargetDestroyableInfo targetNodeInfo in search.GetTargets())
            {
                AppendStep(new StepHUDINodeSelect(targetNodeInfo.GetTarget()));
                AppendStep(new StepHUDINodeTextInfoShow(targetNodeInfo.GetTarget()).SetLine1(I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Scan), Color.white));
            }

            if (search != null)
            {
                AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), (node) =>
                {

                    node.SetColor(ColorConstant.gridNodeAllyColor);
                }));
            }

            if (coneShape == null)
            {
                // The cone is built once and then reused; HideUi destroys it and clears the field,
                // so the next ShowUi builds a new one under the first HUDObject's transform.
                coneShape = UnityEngine.Object.Instantiate(AssetLibrary.Get<ShapeLibrary>().prefabConeArea, item.GetCenterPosition(), Quaternion.identity, HUDManager.HUDWorld.GetHud<HUDObject>(0).transform);
                coneShape.SetColor(ColorConstant.gridNodeAllyColor);
                AreaRangeCone areaRangeCone = bTarget.GetDefaultInfo().GetAreaRange() as AreaRangeCone;
                coneShape.SetAngle(areaRangeCone.GetAngle());

                // Height is the span of the Y constraint, so Min 0 and Max 4 give 4; without a
                // constraint it falls back to 10.
                if (areaRangeCone.HasYConstraint())
                {
                    coneShape.SetHeight(areaRangeCone.GetYConstraint().Max - areaRangeCone.GetYConstraint().Min);
                }
                else
                {
                    coneShape.SetHeight(10f);
                }

                // Length is twice the range maximum, so a range of 0 to 3 gives a cone length of
                // 6.
                coneShape.SetLength(areaRangeCone.GetRange().Max * 2f);
            }
        }

        private void HideUi(bool refresh = false)
        {
            HideTargets();

            if (search != null)
            {
                AppendStep(new StepHUDGridRadiusNodeHide(search.GetNodes()));
            }

            if (coneShape != null)
            {
                // Destroying the object and nulling the field go together, because ShowUi rebuilds
                // the cone only when the field is null.
                UnityEngine.Object.Destroy(coneShape.gameObject);
                coneShape = null;
            }
        }

        private void HideTargets()
        {
            if (search == null)
            {
                return;
            }

            foreach (TargetDestroyableInfo targetNodeInfo in search.GetTargets())
            {
                AppendStep(new StepHUDINodeUnSelect(targetNodeInfo.GetTarget()));
                AppendStep(new StepHUDINodeTextInfoForceHide(targetNodeInfo.GetTarget()));
            }
        }

        private void OnHovered(GridNode gridNode)
        {
            if (gridNode is null)
            {
                hoveredNode = null;
                return;
            }

            // Repeated hover events on the same node are ignored, so the search is not rerun while
            // the cursor rests.
            if (gridNode == hoveredNode)
            {
                return;
            }

            hoveredNode = gridNode;

            RefreshRadius();
        }

        private void RefreshRadius()
        {
            if (hoveredNode is null)
            {
                return;
            }

            if (coneShape != null)
            {
                coneShape.transform.position = hoveredNode.Position;
                // The cone is first turned to face the look-at point on the horizontal plane,
                // then its yaw is offset by 90 degrees.
                coneShape.transform.rotation = Quaternion.identity;
                coneShape.transform.LookAt(new Vector3(targetPosition.x, hoveredNode.Position.y, targetPosition.z));
                coneShape.transform.localEulerAngles = new Vector3(coneShape.transform.localEulerAngles.x,
                    coneShape.transform.localEulerAngles.y - 90f, coneShape.transform.localEulerAngles.z);
            }

            SearchTargets();
        }

        private void SearchTargets()
        {
            if (hoveredNode is null)
            {
                return;
            }

            // The previous targets are gathered first so that, after the new search, only those no
            // longer hit are unselected and hidden.
            var old = new HashSet<INodeDestroyable>();
            if (search != null)
            {
                foreach (TargetDestroyableInfo targetNodeInfo in search.GetTargets())
                {
                    old.Add(targetNodeInfo.GetTarget());
                }
            }

            search = new TargetDestroyableSearch(item, bTarget.GetDefaultInfo());
            search.SetOrigin(hoveredNode);
            search.SetLookAt(targetPosition);
            search.SearchTarget();

            // The skill user's own grid nodes are removed from the result set, so they are not
            // colored in the radius.
            foreach (GridNode gridNode in item.GetGridNodes())
            {
                search.GetNodes().Remove(gridNode);
            }

            foreach (TargetDestroyableInfo targetNodeInfo in search.GetTargets())
            {
                TargetDestroyableInfo target = targetNodeInfo;

                // Example: old targets {A, B} and new targets {B, C}; B is removed here, so only A
                // is unselected below, and ShowUi then selects B and C.
                old.RemoveWhere(destroyable => destroyable == target.GetTarget());
            }

            foreach (var node in old)
            {
                AppendStep(new StepHUDINodeUnSelect(node));
                AppendStep(new StepHUDINodeTextInfoForceHide(node));
            }

            ShowUi();
        }

        private void OnLeftClickUpAsButton()
        {
            // Using the skill needs a hovered node and a search with at least one target; in any
            // other case only an error step is added.
            if (hoveredNode is null || search == null || search.GetTargets().Count == 0)
            {
                AddStepError();
                return;
            }

            StartBlackboxRoutine(Use());
        }

        private IEnumerator Use()
        {
            SoundLibrary.attached.SafePlayOneShotAttached(SkillSoundExtension.GetUseSound(skill.GetRefSkill()));
            // The execute task gets the targets and node from the last search, and the skill is
            // ended only after that task has finished.
            var task = new TaskSkillNoiseReductorExecute(item, skill, search.GetTargets(), hoveredNode);
            yield return Execute(task);

            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
