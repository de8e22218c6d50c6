/*
 * Tracks one target while a pivot sweeps its forward direction across it. It fires the target's
 * Attack_Hit event when the pivot's heading first comes within angleDiff degrees of one of the
 * target's hit points. It fires Attack_Hit_End once every checked hit point lies outside that
 * angle. Update re-tests the angles on each call, End closes an open hit, and ManualTrigger fires
 * both events for a target the sweep never reached.
 */
using System;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class ConeAreaTargetSweepData
    {

        private Transform pivot;
        public readonly int index;
        public readonly TargetDestroyableInfo targetDestroyableInfo;

        /// <summary>
        /// Half-width of the cone in degrees, compared against the horizontal angle between the
        /// pivot's forward vector and each hit point.
        /// </summary>
        private readonly float angleDiff = 0;
        private bool isTriggered = false;
        /// <summary>
        /// Counts sweep entries. Attack_Hit fires only on the first entry and Attack_Hit_End only
        /// while the count is 1, so a re-entry never repeats either event.
        /// </summary>
        private int nbTrigger = 0;

        public ConeAreaTargetSweepData(Transform pivot, int index, TargetDestroyableInfo targetDestroyableInfo, float angleDiff, Action<IStep, TimelineConfig.LAYER?, TimelineConfig.SUB_LAYER?> appendStepMethod)
        {
            this.pivot = pivot;
            this.index = index;
            this.targetDestroyableInfo = targetDestroyableInfo;
            this.angleDiff = angleDiff;
        }

        public void ManualTrigger()
        {
            if (nbTrigger != 0) { return; }
            targetDestroyableInfo.GetTarget().Get().TriggerEvent(NodeConfig.EVENT.Attack_Hit.ToString());
            targetDestroyableInfo.GetTarget().Get().TriggerEvent(NodeConfig.EVENT.Attack_Hit_End.ToString());
            EndAnimation();
        }

        public void Update()
        {
            bool anyInside = false;
            bool anyOutside = false;
            foreach (Transform hitPoint in targetDestroyableInfo.GetTarget().GetHitPoints())
            {
                if (!SearchNodeConstraints.IsAvailable(targetDestroyableInfo.GetTarget().Get())) { continue; }
                // Zeroing y on both vectors measures the angle in the horizontal plane, so a
                // height difference between pivot and hit point does not widen the angle.
                Vector3 toDir = hitPoint.transform.position - pivot.transform.position; toDir.y = 0;
                Vector3 fromDir = pivot.transform.forward; fromDir.y = 0;
                float angle = Vector3.Angle(toDir.normalized, fromDir.normalized);
                // Example: with angleDiff 30, an angle of 20 enters here, and the early return
                // skips the inside/outside tally for this call.
                if (!isTriggered && angle < angleDiff)
                {
                    if (nbTrigger == 0) { targetDestroyableInfo.GetTarget().Get().TriggerEvent(NodeConfig.EVENT.Attack_Hit.ToString()); }
                    nbTrigger++;
                    isTriggered = true;
                    return;
                }
                if (angle > angleDiff) { anyOutside = true; } else { anyInside = true; }
            }
            // If there are no hit points, or every one is skipped as unavailable, both flags stay
            // false and nothing ends.
            if (anyOutside && !anyInside) { EndAnimation(); }
        }

        private void EndAnimation()
        {
            if (targetDestroyableInfo.GetTarget().Get() == null) { return; }
            if (!isTriggered) { return; }
            if (nbTrigger == 1) { targetDestroyableInfo.GetTarget().Get().TriggerEvent(NodeConfig.EVENT.Attack_Hit_End.ToString()); }
            isTriggered = false;
        }

        public void End()
        {
            EndAnimation();
        }
    }
}
