/*
 * Moves the item along a list of points with a linear DOTween path at a constant speed and holds
 * the timeline until the path tween completes. Start derives the tween duration from the path
 * length, and OnComplete clears the flag that Update reports.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectTranslate : StepItem<GameObject>
    {
        private readonly List<Vector3> path;
        private readonly float speed;

        private bool moveInProgress;
        private int index;
        private Ease ease;

        public StepGameObjectTranslate(GameObject gameObject, List<Vector3> path, float speed, bool lookAt = true, Ease ease = Ease.Linear) : base(gameObject)
        {
            this.path = path;
            this.speed = speed;
            this.ease = ease;
        }

        public override void Start()
        {
            // A null or empty path completes the step at once.
            if (path == null || path.Count <= 0)
            {
                EndMove();
                return;
            }

            // The length counts the leg from the current position to the first point plus every
            // leg between points. From (0,0,0) through (3,0,4) to (3,0,10) it is 5 + 6 = 11, so at
            // speed 2 the tween lasts 5.5 seconds.
            float distance = Vector3.Distance(item.transform.position, path[0]);
            for (int i = 0; i < path.Count - 1; i++)
            {
                distance += Vector3.Distance(path[i], path[i + 1]);
            }

            moveInProgress = true;
            item.transform.DOPath(path.ToArray(), distance / speed, PathType.Linear, PathMode.Full3D)
                .SetEase(ease)
                .OnStepComplete(StepComplete)
                .OnComplete(EndMove);
        }

        private void StepComplete()
        {
            if (index >= path.Count)
                return;
            index++;
        }

        private void EndMove()
        {
            moveInProgress = false;
        }

        public override bool Update(float deltaTime)
        {
            return !moveInProgress;
        }

        public override void End()
        {
        }
    }
}
