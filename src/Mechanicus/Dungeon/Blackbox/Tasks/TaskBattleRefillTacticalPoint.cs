/*
 * Restores tactical points on every collectable prop that is below its maximum. Unless it runs
 * instantly, the camera first frames the affected points. Refills are then spread over timeline
 * layers with a growing delay, each with a refill VFX. Afterwards the coroutine waits, pauses and
 * releases any multi-point camera view.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleRefillTacticalPoint : Task
    {
        /// <summary>
        /// When true, camera moves, VFX and the closing waits are skipped. Refills and refresh
        /// tasks still run.
        /// </summary>
        readonly bool instant;

        public TaskBattleRefillTacticalPoint(bool instant = false)
        {
            this.instant = instant;
        }

        public override IEnumerator Execute()
        {
            List<Vector3> points = new List<Vector3>();
            List<INodeTacticalPointCollectable> refillCollectables = new List<INodeTacticalPointCollectable>();
            IList<INodeTacticalPointCollectable> collectables = SearchINodeTacticalPointCollectableFactory.GetAllProps();
            foreach (INodeTacticalPointCollectable collectable in collectables)
            {
                // This is the missing amount: for example, a maximum of 5 with 2 current gives 3.
                // Full props give 0 and are skipped.
                int nbTacticalPoint = collectable.GetTacticalPointMax() - collectable.GetTacticalPoint();
                if (nbTacticalPoint == 0)
                    continue;

                points.Add(collectable.GetCenterPosition());
                refillCollectables.Add(collectable);
            }
            // When no prop needs a refill, the task returns before any camera or timeline work.
            if (refillCollectables.Count == 0)
                yield break;

            if (!instant)
            {
                /// Camera
                if (points.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsStart(BattleManager.engine3D.containerCamera, points, 10));
                }
                else if (points.Count == 1)
                {
                    AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, points[0], 2));
                }
                yield return WaitUntilTimelineEmpty.Default;
            }

            for (int i = 0; i < refillCollectables.Count; i++)
            {
                // The layer is chosen from the index, so each collectable's steps are placed by
                // position in the list.
                TimelineConfig.LAYER layer = TimelineConfig.GetInteractiveLayer(i);

                // The delay grows with the index: 0.3 s for the first, 0.6 s for the second and
                // 0.9 s for the third, which staggers the refills.
                AppendStep(new StepWait(.3f + i * .3f), layer);

                // Passes the missing amount again, computed from current values, so the
                // collectable ends at its maximum.
                refillCollectables[i].Refill(refillCollectables[i].GetTacticalPointMax() - refillCollectables[i].GetTacticalPoint());
                yield return Execute(new TaskINodeTacticalPointRefresh(refillCollectables[i]).SetStepLayer(layer));

                if (!instant)
                {
                    AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<Data.Libraries.VFXLibrary>().cognitionRefill, refillCollectables[i].Position, Vector3.forward).SetScale(Vector3.one * refillCollectables[i].GetVfxCollectSizeMultiplier()), layer);
                }
            }

            if (!instant)
            {
                yield return WaitUntilTimelineEmpty.Default;
                // Holds for one second after all layers have played, before the camera is
                // released.
                AppendStep(new StepWait(1));

                /// Camera
                if (points.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsEnd(BattleManager.engine3D.containerCamera));
                }
            }
        }
    }
}
