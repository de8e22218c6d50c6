/*
 * Base for one step of the viewer sequence. It holds the label, optional placeholder casters
 * played before or alongside the step, a move offset and a variant count. Each of these is set
 * through fluent setters that return the same instance, so calls chain in AnimViewerEntity.Setup.
 * Subclasses implement PlayEvent for the animation and GetNames for lookup by name. InitEvent
 * wraps PlayEvent so that isPlaying is true only while it runs, and the entity's loop polls that
 * flag.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    public abstract class AnimViewerEvent
    {
        [InspectorAttributes.NodeStyleGroup("Required",
            r: 1, g: 0.7f, b: 0.7f)]
        public string showName;

        [InspectorAttributes.NodeStyleGroup("Placeholder Character",
            r: 0.7f, g: 1, b: 0.7f)]
        public CASTER casterBefore;
        [InspectorAttributes.NodeStyleGroup("Placeholder Character",
            r: 0.7f, g: 1, b: 0.7f)]
        public CASTER casterAfter;
        /// <summary>
        /// The entity starts casterAfter only when this value is above zero, so zero leaves
        /// casterAfter unused.
        /// </summary>
        [InspectorAttributes.NodeStyleGroup("Placeholder Character",
            r: 0.7f, g: 1, b: 0.7f)]
        public float delayCaster;

        [InspectorAttributes.NodeStyleGroup("Movement",
            r: 0.7f, g: 0.7f, b: 1)]
        public float moveSpeed;
        [InspectorAttributes.NodeStyleGroup("Movement",
            r: 0.7f, g: 0.7f, b: 1)]
        public Vector3 moveDirection;

        protected AnimViewerEntity parent;
        /// <summary>
        /// Set by InitEvent and cleared when PlayEvent ends, or earlier by the entity's X-key
        /// handler.
        /// </summary>
        public bool isPlaying;

        [InspectorAttributes.NodeStyleGroup("Required",
            r: 1, g: 0.7f, b: 0.7f)]
        public int variants = 1;

        public AnimViewerEvent(string showName)
        {
            this.showName = showName;
        }

        public AnimViewerEvent SetCasterBefore(CASTER caster)
        {
            casterBefore = caster;
            return this;
        }

        public AnimViewerEvent SetCasterAfter(CASTER caster, float duration)
        {
            delayCaster = duration;
            casterAfter = caster;
            return this;
        }

        public AnimViewerEvent SetMove(float speed, Vector3 direction)
        {
            moveSpeed = speed;
            moveDirection = direction;
            return this;
        }

        public AnimViewerEvent SetVariants(int variants)
        {
            this.variants = variants;
            return this;
        }

        /// <summary>
        /// Set-only. The entity assigns it before every play so subclasses can start coroutines on
        /// the MonoBehaviour.
        /// </summary>
        public AnimViewerEntity Parent { set { this.parent = value; } }

        public IEnumerator InitEvent(Node node, Animator animator)
        {
            isPlaying = true;
            yield return PlayEvent(node, animator);
            // Not reached if the entity stops this coroutine first.
            isPlaying = false;
        }

        public abstract IEnumerator PlayEvent(Node node, Animator animator);

        public abstract List<string> GetNames();
    }
}
