/*
 * Drives an animated model under a NodeRenderer3D. It plays Animator states, forwards event calls,
 * and switches between animation and a ragdoll built from the child rigidbodies. Initialize and
 * Start both fetch the rigidbodies and make them kinematic, so physics stays off until
 * ActivateRagdoll. Start also copies parameter values from an Animator given to
 * CloneAnimatorParameters, so that call must come before Start. The ragdoll methods need the
 * rigidbodies set by Initialize or Start, and they use the animator field, which Initialize or the
 * first read of Animator sets.
 */
using ZenveVik.Utils.Animations;
using ZenveVik.Utils.Fmod;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using System;
using System.Linq;
using UnityEngine;

namespace ZenveVik.Engine3D
{
    [RequireComponent(typeof(Animator))]
    public class NodeRenderer3DModel : NodeRenderer3DType, INodeRenderer3DGraphic, INodeRenderer3DAnimable
    {
        private Animator cloneAnimatorParameter;
        private Rigidbody[] rigidbodies;
        private bool ragdollActivated;
        private Animator animator;
        private string stateName;

        public event Action<string> OnAnimatorEvent;

        #region monoBehaviour
        protected override void Start()
        {
            base.Start();

            // Float, int and bool values are copied; trigger parameters are not.
            if (cloneAnimatorParameter != null)
            {
                foreach (AnimatorControllerParameter param in cloneAnimatorParameter.parameters)
                {
                    switch (param.type)
                    {
                        case AnimatorControllerParameterType.Float:
                            Animator.SetFloat(param.name, cloneAnimatorParameter.GetFloat(param.name));
                            break;
                        case AnimatorControllerParameterType.Int:
                            Animator.SetInteger(param.name, cloneAnimatorParameter.GetInteger(param.name));
                            break;
                        case AnimatorControllerParameterType.Bool:
                            Animator.SetBool(param.name, cloneAnimatorParameter.GetBool(param.name));
                            break;
                    }
                }
            }

            rigidbodies = GetComponentsInChildren<Rigidbody>();
            // Physics does not move kinematic bodies, so animation keeps control of the bones.
            rigidbodies.ForEach(body => body.isKinematic = true);
        }
        #endregion

        public void CloneAnimatorParameters(Animator animator)
        {
            cloneAnimatorParameter = animator;
        }

        public override void Initialize(NodeRenderer3D nodeRenderer)
        {
            base.Initialize(nodeRenderer);

            animator = GetComponent<Animator>();

            rigidbodies = GetComponentsInChildren<Rigidbody>();
            rigidbodies.ForEach(body => body.isKinematic = true);
        }

        public override void UpdateRenderer()
        {

        }

        public Animator Animator
        {
            get
            {
                if (animator == null)
                {
                    animator = GetComponent<Animator>();
                }
                return animator;
            }
        }
        public void Play(string state)
        {
            // Repeating the last state name does nothing, so calling Play every frame does not
            // restart the state.
            if (stateName == state) return;
            stateName = state;
            Animator.Play(stateName, 0);
        }

        public void ActivateAnimator()
        {
            // While the ragdoll is active, the Animator stays off so it cannot overwrite the
            // physics-driven bones.
            if (!ragdollActivated)
            {
                Animator.enabled = true;
            }
        }

        public void TriggerAnimatorEvent(string name)
        {
            if (OnAnimatorEvent != null)
            {
                OnAnimatorEvent(name);
            }
        }

        public void TriggerSoundEvent(UnityEngine.Object obj)
        {
            // Objects that do not implement IFmodSoundObject are ignored.
            IFmodSoundObject fmodSoundObject = obj as IFmodSoundObject;
            if (fmodSoundObject == null)
            {
                return;
            }
            gameObject.SafePlayOneShotAttached(fmodSoundObject.GetFmodEventName());
        }

        public void TriggerAnimationEvent(UnityEngine.Object obj)
        {
            IAnimationEventObject e = obj as IAnimationEventObject;
            if (e == null)
            {
                return;
            }
            e.Play();
        }

        #region ragdoll

        /// <summary>
        /// True when any child Rigidbody was found.
        /// </summary>
        public bool HasRagdoll()
        {
            return rigidbodies.Length > 0;
        }

        [Button]
        public void ActivateRagdoll()
        {
            if (HasRagdoll())
            {
                // The Animator is turned off first so it stops posing the bones once physics takes
                // them.
                animator.enabled = false;
                ragdollActivated = true;
                rigidbodies.ForEach(body => body.isKinematic = false);
            }
        }

        [Button]
        public void ResetRagdoll()
        {
            // Turns animation and kinematic bodies back on. The bones are not moved back to any
            // saved pose.
            animator.enabled = true;
            ragdollActivated = false;
            rigidbodies.ForEach(body => body.isKinematic = true);
        }

        public void RayPush(Ray ray, float strength)
        {
            // Checks hits up to 100 units away and pushes only the first returned hit whose body
            // belongs to this model, with an impulse of strength along the ray at the hit point.
            RaycastHit[] hits = Physics.RaycastAll(ray, 100);
            foreach (RaycastHit hit in hits)
            {
                if (hit.rigidbody != null)
                {
                    if (rigidbodies.Contains(hit.rigidbody))
                    {
                        hit.rigidbody.AddForceAtPosition(ray.direction * strength, hit.point, ForceMode.Impulse);
                        break;
                    }
                }
            }
        }

        public void RayExplosion(Ray ray, float strength)
        {
            RaycastHit[] hits = Physics.RaycastAll(ray, 100);
            Vector3 point = ray.origin;
            foreach (RaycastHit hit in hits)
            {
                if (hit.rigidbody != null)
                {
                    if (rigidbodies.Contains(hit.rigidbody))
                    {
                        point = hit.point;
                        break;
                    }
                }
            }
            // Ray directions are unit length, so this moves the centre one unit back toward the
            // origin. For example, a hit at (0,0,5) on a ray along +Z gives (0,0,4), and the blast
            // then pushes bodies onward along the ray.
            point -= ray.direction;

            foreach (Rigidbody body in rigidbodies)
            {
                // Every body in the ragdoll gets the impulse, with radius 20 and no upward
                // modifier.
                body.AddExplosionForce(strength, point, 20, 0, ForceMode.Impulse);
            }

            Debug.DrawRay(ray.origin, ray.direction * 100f, Color.blue, 2);
            Debug.DrawLine(point, point + UnityEngine.Vector3.up, Color.red, 2);
        }

        #endregion
    }
}
