/*
 * Plays a list of child AnimViewerEntity objects one at a time, showing and launching each in
 * turn. It advances when the running entity raises OnEnd or when Space is released. Awake stores
 * the component in a static field, which the static helpers use to reach this viewer. Those
 * helpers collapse the animation or entity name label, swap its text and restore it, and flash a
 * marker for one frame. PlayCaster drives the melee and range placeholder entities according to a
 * CASTER value. Start hides every entity and clears the StateMachineRandom flag before showing the
 * first one.
 */
using Sirenix.OdinInspector;
using DG.Tweening;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System;

namespace AnimationViewer
{
    public class AnimViewer : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake. The static helpers reach the viewer through it, and the two name setters
        /// return early while it is null.
        /// </summary>
        private static AnimViewer instance;

        public Text animationNameUI;
        public Text entityNameUI;
        public RectTransform UIContainer;
        public Image marker;
    
        public List<AnimViewerEntity> entities;
        /// <summary>
        /// Index of the entity the next Next call shows. It starts at 0 and grows on every call,
        /// even after the last entity.
        /// </summary>
        int progression;

        public AnimViewerEntity placeHolderRange;
        public AnimViewerEntity placeHolderMelee;

        void Awake()
        {
            instance = this;
            // Both placeholders start hidden. PlayCaster and its helpers show them when asked, and
            // ResetPlaceHolders hides them again.
            this.placeHolderMelee.gameObject.SetActive(false);
            this.placeHolderRange.gameObject.SetActive(false);
        }

        void Start ()
        {
            foreach (var entity in entities)
            {
                entity.gameObject.SetActive(false);   
            }

            ZenveVik.Utils.StateMachine.StateMachineRandom.isRandom = false;
            Next();
        }

        void Update()
        {
            if(Input.GetKeyUp(KeyCode.Space))
                Next();
        }

        /// <summary>
        /// Hides the previous entity, shows the current one, subscribes itself to that entity's
        /// OnEnd and launches it, so each entity finishing moves on to the next. With 3 entities,
        /// calls one to three show indices 0, 1 and 2. On the fourth call progression is 3, which
        /// is not below Count, so entity 2 stays visible and progression only rises to 4.
        /// </summary>
        void Next()
        {
            if(progression < entities.Count)
            {
                // Skipped on the first call, when there is no previous entity to hide.
                if(progression - 1 >= 0)
                    entities[progression - 1].gameObject.SetActive(false);  
                    
                entities[progression].gameObject.SetActive(true);
                entities[progression].OnEnd += Next;
                entities[progression].Launch();
            }

            progression++;
        }

        /// <summary>
        /// Odin inspector button. It rebuilds the list from all children, inactive ones included,
        /// and then drops any entity missing its node or animator.
        /// </summary>
        [Button]
        void AutoFindEntities()
        {
            entities.Clear();
            entities.AddRange(GetComponentsInChildren<AnimViewerEntity>(true));
            entities.RemoveAll(e => e.node == null || e.animator == null);
        }

        public static void SetAnimationName(string name)
        {
            if(instance == null)
                return;

            // Stops any tween on the label, then flattens it to zero height over 0.25 s. DOTween
            // also runs OnKill when a tween completes, so the text is swapped while flat and then
            // scaled back up.
            instance.animationNameUI.rectTransform.DOKill();
            instance.animationNameUI.rectTransform.DOScale(new Vector3(1, 0, 1), 0.25f).OnKill(() => 
            {
                instance.animationNameUI.text = name;
                instance.animationNameUI.rectTransform.DOScale(Vector3.one, 0.25f);
            });
        }

        /// <summary>
        /// Entities whose blink flag is off get no flash.
        /// </summary>
        public static void Blink(AnimViewerEntity entity)
        {
            if(!entity.blink)
                return;

            instance.StartCoroutine(instance.DisplayBlink());
        }

        /// <summary>
        /// Shows the marker for exactly one frame: the null yield resumes on the next frame, which
        /// hides it again.
        /// </summary>
        public IEnumerator DisplayBlink()
        {
            marker.gameObject.SetActive(true);
            yield return null;
            marker.gameObject.SetActive(false);
        }

        public static void SetEntityName(string name)
        {
            if(instance == null)
                return;

            // Same collapse, swap and restore as SetAnimationName, but the whole container is
            // scaled instead of only the text.
            instance.UIContainer.DOKill();
            instance.UIContainer.DOScale(new Vector3(1, 0, 1), 0.25f).OnKill(() => 
            {
                instance.entityNameUI.text = name;
                instance.UIContainer.DOScale(Vector3.one, 0.25f);
            });
        }

        /// <summary>
        /// Attack cases start the placeholder's event in a separate coroutine and resume the caller
        /// after a fixed wait (0.25 s dodge, 0.5 s melee, 1.75 s range) while the event keeps
        /// running. HURT_MELEE waits for the delay and then for the whole event. The SHOW cases
        /// only activate a placeholder, and NONE does nothing.
        /// </summary>
        public static IEnumerator PlayCaster(CASTER caster, float delay = -1)
        {
            switch(caster)
            {
                case CASTER.NONE:
                    break;
                case CASTER.ATTACK_MELEE_DODGE:
                    yield return instance.PlayAttackMeleeDodge();
                    break;
                case CASTER.ATTACK_MELEE:
                    yield return instance.PlayAttackMelee();
                    break;
                case CASTER.ATTACK_RANGE:
                    yield return instance.PlayAttackRange();
                    break;
                case CASTER.HURT_MELEE:
                    yield return instance.PlayHurtMelee(delay);
                    break;
                case CASTER.HURT_RANGE:
                    yield return instance.PlayHurtRange(delay);
                    break;
                case CASTER.SHOW_RANGE:
                    instance.placeHolderRange.gameObject.SetActive(true);
                    break;
                case CASTER.SHOW_MELEE:
                    instance.placeHolderMelee.gameObject.SetActive(true);
                    break;
            }
        }

        public static void ResetPlaceHolders()
        {
            instance.placeHolderMelee.gameObject.SetActive(false);
            instance.placeHolderRange.gameObject.SetActive(false);
        }

        IEnumerator PlayAttackMeleeDodge()
        {
            this.placeHolderMelee.gameObject.SetActive(true);
            this.StartCoroutine(this.placeHolderMelee.PlayEvent("Attack_Melee"));
            yield return new WaitForSeconds(0.25f);
        }

        IEnumerator PlayAttackMelee()
        {
            this.placeHolderMelee.gameObject.SetActive(true);
            this.StartCoroutine(this.placeHolderMelee.PlayEvent("Attack_Melee"));
            yield return new WaitForSeconds(0.5f);
        }

        IEnumerator PlayAttackRange()
        {
            this.placeHolderRange.gameObject.SetActive(true);
            this.StartCoroutine(this.placeHolderRange.PlayEvent("Attack_Range"));
            yield return new WaitForSeconds(1.75f);
        }

        IEnumerator PlayHurtMelee(float delay)
        {
            this.placeHolderMelee.gameObject.SetActive(true);
            // Unlike the attack helpers, this yields the event itself, so the caller resumes only
            // once Hurt_Melee finishes.
            yield return new WaitForSeconds(delay);
            yield return this.placeHolderMelee.PlayEvent("Hurt_Melee");
        }

        IEnumerator PlayHurtRange(float delay)
        {
            this.placeHolderRange.gameObject.SetActive(true);
            // Shows the range placeholder and lets the caller resume on the next frame.
            yield return null;
        }
    }
}
