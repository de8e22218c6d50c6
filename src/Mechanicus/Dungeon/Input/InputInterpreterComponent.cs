/*
 * Turns mouse input into hover and select notifications for objects of type T under the cursor.
 * While enabled it listens to the mouse interpreter. Each cursor move stores the position and
 * re-queries hits, raising OnHovered only when the front hit changes. Each short left click
 * re-queries and raises OnSelected with the front hit. Every query goes through GetObjectsHit,
 * which applies the layer mask and an optional constraint set, and TriggerOnHover lets callers
 * force a hover report without waiting for movement.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Inputs;
using JetBrains.Annotations;
using Mechanicus.Utils;
using UnityEngine;

namespace Mechanicus.Dungeon.Input {
    public abstract class InputInterpreterComponent<T> : InputInterpreter, IInputInterpreterHoverable where T : class {
        public event Action<T> OnHovered;
        public event Action<T> OnSelected;

        /// <summary>
        /// Last target reported by HoverObject; null means nothing was under the cursor when
        /// OnHovered last fired from there.
        /// </summary>
        private T HoveredObject { get; set; }

        /// <summary>
        /// Reused by every query, which clears and refills it, so its contents hold only the result
        /// of the most recent GetObjectsHit call.
        /// </summary>
        private List<T> cachedHitObjects = new List<T>();

        private Vector2 cursorScreenPos;
        /// <summary>
        /// Null disables filtering, while an empty set filters out every hit.
        /// </summary>
        private HashSet<T> constraints;
        /// <summary>
        /// -1 sets every bit, so all layers are hit-tested until SetLayerMask narrows it.
        /// </summary>
        private LayerMask layerMask = -1;

        public override void CleanEvents() {
            OnHovered = null;
            OnSelected = null;
        }

        protected override void SetupBindings() { }

        public override IEnumerable<Type> GetDependencies() {
            yield return typeof(InputInterpreterMouse);
        }

        protected override void EnableDependencies() {
            context.Get<InputInterpreterMouse>().OnCursorMoving += OnCursorMoving;
            context.Get<InputInterpreterMouse>().OnLeftClickUpAsButton += OnLeftClickUpAsButton;
        }

        protected override void DisableDependencies() {
            context.Get<InputInterpreterMouse>().OnCursorMoving -= OnCursorMoving;
            context.Get<InputInterpreterMouse>().OnLeftClickUpAsButton -= OnLeftClickUpAsButton;
        }

        public void SetConstraints([CanBeNull] HashSet<T> constraints = null) {
            this.constraints = constraints;
        }
        
        public void SetLayerMask(int layerMask = -1) {
            this.layerMask = layerMask;
        }

        /// <summary>
        /// Always raises OnHovered, even when the target is unchanged. With no position, the mouse
        /// re-broadcasts its stored position, which also reaches OnCursorMoving below while this
        /// component is subscribed.
        /// </summary>
        void IInputInterpreterHoverable.TriggerOnHover(Vector2? screenPosition) {
            if (screenPosition == null) {
                context.Get<InputInterpreterMouse>().TriggerOnCursorMoving();
            } else {
                cursorScreenPos = screenPosition.Value;

                UpdateCursorPosition();
            }

            GetObjectsHit(ref cachedHitObjects);

            if (cachedHitObjects.Count == 0) { OnHovered?.Invoke(null); }
            else { OnHovered?.Invoke(cachedHitObjects[0]); }
        }

        private void OnCursorMoving(Vector2 cursorScreen) {
            cursorScreenPos = cursorScreen;
            UpdateCursorPosition();
        }

        private void OnLeftClickUpAsButton() {
            SelectObject();
        }

        private void GetObjectsHit(ref List<T> objs) {
            objs.Clear();

            ScreenUtils.GetObjectsHit(Camera.main, cursorScreenPos, true, ref objs, layerMask);

            if (constraints != null) {
                // Walks backwards so RemoveAt does not shift items not yet visited: hits [a, b, c]
                // with constraints {b} leave [b].
                for (int i = objs.Count - 1; i >= 0; i--) {
                    if (constraints.Contains(objs[i]) == false) {
                        objs.RemoveAt(i);
                    }
                }
            }
        }

        private void UpdateCursorPosition() {
            HoverObject();
        }

        private void HoverObject() {
            GetObjectsHit(ref cachedHitObjects);

            // With T constrained to class, == compares references. The same front hit as last time
            // means no event.
            if (cachedHitObjects.Count > 0 && cachedHitObjects[0] == HoveredObject) { return; }
            if (HoveredObject == null && cachedHitObjects.Count == 0) { return; }

            // Example: hovering A when the hits become empty sets HoveredObject to null, and
            // listeners receive null.
            if (cachedHitObjects.Count == 0) { HoveredObject = null; }
            else { HoveredObject = cachedHitObjects[0]; }

            OnHovered?.Invoke(HoveredObject);
        }

        private void SelectObject() {
            GetObjectsHit(ref cachedHitObjects);

            // A click over nothing raises no event.
            if (cachedHitObjects.Count == 0) { return; }
            OnSelected?.Invoke(cachedHitObjects[0]);
        }
    }
}
