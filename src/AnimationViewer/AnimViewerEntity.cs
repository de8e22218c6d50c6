/*
 * Builds an ordered list of animation steps for one entity and plays them one after another on its
 * animator. Awake calls Setup, which fills events from beforeBase and specialEvents and then,
 * unless skipBase is set, appends a fixed run of idle, walk, hurt, pushback and reanimate steps
 * with reset steps between them. Launch shows the entity name, applies the float parameters and
 * starts AnimationCoroutine. That coroutine advances progression through the list and plays each
 * variant after resetting placeholders, position and animator, then polls the step's isPlaying
 * flag. OnAnimatorReset splices afterReset steps in after the current one, and OnEnd fires once
 * the list runs out.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.OdinInspector;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    public class AnimViewerEntity : SerializedMonoBehaviour
    {
        public string entityName;
        public Mechanicus.Dungeon.Entities.Node node;
        public Animator animator;

        [InspectorAttributes.NodeStyle]
        public List<AnimatorParameter> parameters;

        public class AnimatorParameter
        {
            public string name;
            public float value;
        }

        public event Action OnEnd;

        public bool skipBase;

        /// <summary>
        /// Index into events of the step being played. It advances only after every variant of that
        /// step has finished, and OnAnimatorReset inserts steps relative to it.
        /// </summary>
        private int progression;

        /// <summary>
        /// Play order built by Setup. It can grow during playback through OnAnimatorReset, so the
        /// main loop re-reads its Count on every pass.
        /// </summary>
        protected List<AnimViewerEvent> events = new List<AnimViewerEvent>();
        /// <summary>
        /// Inserted after the current step on each OnAnimatorReset call, so these steps play again
        /// after every reset.
        /// </summary>
        public List<AnimViewerEvent> afterReset = new List<AnimViewerEvent>();
        public List<AnimViewerEvent> beforeBase = new List<AnimViewerEvent>();
        public List<AnimViewerEvent> specialEvents = new List<AnimViewerEvent>();

        public bool canRevive = true;

        public bool blink = true;

        public bool noPushback;

        public float walkSpeed = 2f;
        public float walkDistance = 2f;

        /// <summary>
        /// Variant counts passed to SetVariants. Each variant replays the same step with
        /// StateMachineRandom.forceIndex set to that variant's index.
        /// </summary>
        public int nbIdles = 1;
        public int nbDodges = 1;
        public int nbReanimates = 1;

        private Coroutine currentAnimation;

        /// <summary>
        /// Step the coroutine is currently on. Update clears its isPlaying flag to cut it short.
        /// </summary>
        private AnimViewerEvent animViewerEvent;

        private void Awake()
        {
            Setup();
        }

        private void Update()
        {
            // Releasing X with blink on ends the coroutine's wait loop. The cut-short step's own
            // coroutine keeps running until the next variant stops it and kills all tweens.
            if (Input.GetKeyUp(KeyCode.X) && blink)
            {
                animViewerEvent.isPlaying = false;
            }
        }

        /// <summary>
        /// Sets the animator parameters.
        /// </summary>
        private void SetParameters()
        {
            // A null list leaves the animator's floats untouched.
            if (parameters == null)
                return;
            foreach (AnimatorParameter param in parameters)
            {
                animator.SetFloat(param.name, param.value);
            }
        }

        private void Setup()
        {
            // The custom steps come first, beforeBase and then specialEvents, ahead of any
            // built-in steps.
            events.AddRange(beforeBase);
            events.AddRange(specialEvents);
            if (!skipBase)
            {
                events.Add(new AnimViewerEventSimple("Idle", "Idle").SetVariants(nbIdles));
                // AnimViewerEventDouble only checks that the speed is above zero. The move lasts
                // the 1.75 s begin phase, so Walk covers walkDistance along +z in 1.75 s whatever
                // walkSpeed is, as long as it is positive.
                events.Add(new AnimViewerEventDouble("Walk", "Walk", 1.75f, "Walk_End", 1f).SetMove(walkSpeed, new Vector3(0, 0, walkDistance)));

                events.Add(new AnimViewerEventSimple("Hurt Melee", "Hurt_Melee").SetCasterBefore(CASTER.ATTACK_MELEE));
                events.Add(new AnimViewerEventSimpleDeath("Hurt Melee Death", "Hurt_Melee_Death").SetCasterBefore(CASTER.ATTACK_MELEE));
                events.Add(new AnimViewerEventReset());

                events.Add(new AnimViewerEventDouble("Hurt Range", "Hurt_Range", 1.5f, "Hurt_End", 2).SetCasterBefore(CASTER.ATTACK_RANGE));
                // This passes durationEnd 3 instead of the default 1, so the death step holds 1.5
                // + 2 + 3 = 6.5 s.
                events.Add(new AnimViewerEventDouble("Hurt Range Death", "Hurt_Range_Death", 1.5f, "Hurt_End", 2, 3f).SetCasterBefore(CASTER.ATTACK_RANGE));
                events.Add(new AnimViewerEventReset());
                // With noPushback set, both pushback steps are dropped. Otherwise each one moves
                // the node one unit back along -z over its 0.25 s begin phase.
                if (!noPushback)
                {
                    events.Add(new AnimViewerEventDouble("Pushback", "Pushback", 0.25f, "Pushback_End", 2f).SetMove(0.25f, new Vector3(0, 0, -1)).SetCasterBefore(CASTER.ATTACK_MELEE));
                    events.Add(new AnimViewerEventReset());
                    events.Add(new AnimViewerEventDouble("Pushback Death", "Pushback_Death", 0.25f, "Pushback_End", 4).SetMove(0.25f, new Vector3(0, 0, -1)).SetCasterBefore(CASTER.ATTACK_MELEE));
                }

                // Both branches end the built-in list with a reset step. With canRevive,
                // nbReanimates variants of Reanimate play before that reset.
                if (canRevive)
                {
                    events.Add(new AnimViewerEventSimpleReanimate("Reanimate", "Reanimate").SetVariants(nbReanimates));
                    events.Add(new AnimViewerEventReset());
                }
                else
                {
                    events.Add(new AnimViewerEventReset());
                }
            }
        }

        /// <summary>
        /// Plays an animation event and waits for it to end.
        /// </summary>
        /// <param name="name">Animation event to play.</param>
        /// <returns></returns>
        public IEnumerator PlayEvent(string name)
        {
            AnimViewerEvent animViewerEventToPlay = null;
            // Plays a single step on demand, outside the main sequence. The first step whose
            // GetNames contains the name wins, and an unknown name ends at once. The step's
            // PlayEvent is called directly, so isPlaying is not touched.
            foreach (AnimViewerEvent anim in events)
            {
                if (anim.GetNames().Contains(name))
                {
                    animViewerEventToPlay = anim;
                    break;
                }
            }
            if (animViewerEventToPlay == null)
            {
                yield break;
            }

            animViewerEventToPlay.Parent = this;

            yield return animViewerEventToPlay.PlayEvent(node, animator);
        }

        /// <summary>
        /// Launches the animation.
        /// </summary>
        public void Launch()
        {
            AnimViewer.SetEntityName(entityName);

            SetParameters();
            StartCoroutine(AnimationCoroutine());
        }

        /// <summary>
        /// Animation coroutine.
        /// </summary>
        /// <returns></returns>
        private IEnumerator AnimationCoroutine()
        {
            yield return new WaitForSeconds(1);

            // Count is read again on each pass because OnAnimatorReset can insert steps while the
            // list is playing.
            while (progression < events.Count)
            {

                animViewerEvent = events[progression];
                animViewerEvent.Parent = this;
                // Example: Idle with nbIdles 3 plays three times, labelled "Idle 1", "Idle 2" and
                // "Idle 3", with forceIndex 0, 1 and 2.
                for (int i = 0; i < animViewerEvent.variants; i++)
                {
                    // The previous step's coroutine may still be running if it was cut short with
                    // X. Stopping it and killing every DOTween tween keeps its moves from carrying
                    // into this one.
                    if (currentAnimation != null)
                    {
                        StopCoroutine(currentAnimation);
                        DG.Tweening.DOTween.KillAll();
                    }

                    AnimViewer.ResetPlaceHolders();

                    // Snapping back to the origin makes moves such as Walk or Pushback start from
                    // the same spot on every variant.
                    node.transform.localPosition = Vector3.zero;

                    if (events[progression].variants > 1)
                    {
                        AnimViewer.SetAnimationName(animViewerEvent.showName + " " + (i + 1));
                    }
                    else
                    {
                        AnimViewer.SetAnimationName(animViewerEvent.showName);
                    }

                    // A positive delay starts casterAfter without awaiting it, so it runs
                    // alongside the entity. A casterBefore other than NONE is awaited in full
                    // before the entity animates.
                    if (animViewerEvent.delayCaster > 0)
                    {
                        StartCoroutine(AnimViewer.PlayCaster(animViewerEvent.casterAfter, animViewerEvent.delayCaster));
                    }
                    if (animViewerEvent.casterBefore != CASTER.NONE)
                    {
                        yield return StartCoroutine(AnimViewer.PlayCaster(animViewerEvent.casterBefore, -1));
                    }

                    // Rebind restarts the animator from its default state, so the parameters and
                    // Blink are applied after it.
                    animator.Rebind();

                    SetParameters();
                    AnimViewer.Blink(this);

                    // The variant index is handed to StateMachineRandom.forceIndex before the step
                    // starts. Apart from the label, this is the only thing that differs between
                    // variants.
                    ZenveVik.Utils.StateMachine.StateMachineRandom.forceIndex = i;
                    currentAnimation = StartCoroutine(animViewerEvent.InitEvent(node, animator));

                    // StartCoroutine runs InitEvent up to its first yield at once, so isPlaying is
                    // already true when this loop first checks it.
                    while (animViewerEvent.isPlaying)
                    {
                        yield return 0;
                    }

                    // Leaves one extra frame between variants.
                    yield return 0;
                }
                progression++;
            }

            // Raised once, after the last step, including any steps spliced in during playback.
            if (OnEnd != null)
                OnEnd();
        }

        #region EVENTS

        /// <summary>
        /// Called when the animator is reset.
        /// </summary>
        public void OnAnimatorReset()
        {
            // Inserting at progression + 1 puts afterReset immediately after the current step.
            // Example: at progression 4 with two afterReset steps, they land at indices 5 and 6
            // and everything after shifts by two.
            events.InsertRange(progression + 1, afterReset);
        }

        #endregion

    }
}
