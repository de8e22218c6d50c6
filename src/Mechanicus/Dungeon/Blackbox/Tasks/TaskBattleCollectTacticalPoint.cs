/*
 * Lets living Mechanicus techpriests collect tactical points from nearby collectables at the start
 * of their turn. It exits early when the cognition gauge is full. A first pass only detects
 * whether any techpriest hacker has points to take. If none does, it plays the techpriest turn
 * jingle and stops. Otherwise it plays the data jingle, shows the turn indicator, and collects
 * each collectable in a second pass. It then waits for the timeline to drain and hides the
 * indicator.
 */
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleCollectTacticalPoint : Task
    {
        /// Methods - Public
        public override IEnumerator Execute()
        {
            // While the gauge is full nothing is collected and no jingle plays.
            if (SearchNodePlayerConstraints.IsCognitionGaugeFull())
                yield break;

            IList<INodeControllable> nodeControllables = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());

            // Detection runs before any step is appended, so the choice between the two jingles
            // and the turn indicator is made before collection starts.
            bool collect = false;
            foreach (INodeControllable nodeControllable in nodeControllables)
            {
                if (!nodeControllable.IsTechpriest())
                    continue;

                INodeHacker nodeHacker = nodeControllable as INodeHacker;
                if (nodeHacker == null)
                    continue;
                IList<INodeTacticalPointCollectable> collectables = new List<INodeTacticalPointCollectable>(SearchINodeControllableFactory.GetNodeCollectables(nodeControllable));
                foreach (INodeTacticalPointCollectable collectable in collectables)
                {
                    int nbTacticalPoint = SearchINodeTacticalPointCollectableConstraints.GetTacticalPointCollectable(nodeHacker, collectable);
                    if (nbTacticalPoint == 0)
                        continue;
                    collect = true;
                }
                // The flag is never reset, so one positive collectable is enough to stop scanning
                // further controllables.
                if (collect)
                    break;
            }
            // Techpriests without a hacker interface, or with only empty collectables, lead here
            // as well.
            if (!collect)
            {
                AppendStep(new StepFmodEventPlayOneShot("event:/UI/M_UI_Jingle_tour_Techpriest"));
                yield break;
            }

            /// Jingle
            AppendStep(new StepFmodEventPlayOneShot("event:/UI/M_UI_Jingle_Data_Collect"));

            /// Show turn indicator
            AppendStep(new StepUITurnMechanicusShow());

            // Allows at most one spoken comment per call, shared across all techpriests.
            bool didComment = false;
            foreach (INodeControllable nodeControllable in nodeControllables)
            {
                if (!nodeControllable.IsTechpriest())
                    continue;

                bool didCollect = false;
                INodeHacker nodeHacker = nodeControllable as INodeHacker;
                if (nodeHacker == null)
                    continue;
                IList<INodeTacticalPointCollectable> collectables = new List<INodeTacticalPointCollectable>(SearchINodeControllableFactory.GetNodeCollectables(nodeControllable));
                foreach (INodeTacticalPointCollectable collectable in collectables)
                {
                    int nbTacticalPoint = SearchINodeTacticalPointCollectableConstraints.GetTacticalPointCollectable(nodeHacker, collectable);
                    if (nbTacticalPoint == 0)
                        continue;

                    didCollect = true;

                    // The camera centres on each collectable just before its collect task runs, so
                    // collections play one after another.
                    AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, collectable.GetCenterPosition(), 2));
                    yield return Execute(new TaskINodeTacticalPointCollect(collectable, nodeHacker, nbTacticalPoint));
                }
                // Random.Range(0, 4) yields 0 to 3, giving a techpriest that collected a one in
                // four chance to comment. This applies only when it is a NodeTechpriest.
                if (didCollect && !didComment && UnityEngine.Random.Range(0, 4) == 0 && nodeControllable as NodeTechpriest != null)
                {
                    didComment = true;
                    List<string> lines = new List<string> { ScriptLocalization.Battle_Dialog.TP_GetCognition_1 };
                    // With a single entry in the list, the pick is always that line.
                    string line = lines[Random.Range(0, lines.Count)];
                    AppendStep(new StepHUDINodeTextInfoShow(nodeControllable, 2).SetLine1(line, ColorConstant.msgActionStandard));
                }
            }
            // A short pause follows, then the coroutine waits for all queued steps to finish
            // before the indicator is hidden.
            AppendStep(new StepWait(.4f));
            yield return WaitUntilTimelineEmpty.Default;

            /// Hide turn indicator
            AppendStep(new StepUITurnMechanicusHide());
        }
    }
}
