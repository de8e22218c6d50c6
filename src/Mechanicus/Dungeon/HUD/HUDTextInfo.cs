/*
 * Floating text panel with six separately animated lines (three general lines plus physical,
 * energy and health damage lines) and optional death and friendly-fire markers. Callers write a
 * line's text and colour with a SetLine method, then pop it in with the matching ShowLine method.
 * That method scales the line's background image from zero to one and, given a duration, scales it
 * back out and hides it. Each line has its own DOTween sequence field, which every ShowLine call
 * replaces and which Hide, ForceHide and the UpdateLine queries read. The pivot can be switched
 * between its scene position and its parent's origin.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDTextInfo : HUDElement
    {
        [SerializeField]
        private Transform pivot;

        /// <summary>
        /// Captured by Initialize; before that it is Vector3.zero, so both SetBasePosition branches
        /// would put the pivot at the origin.
        /// </summary>
        private Vector3 basePivotPosition;

        [SerializeField]
        private UnityEngine.UI.Image bgLine1;

        [SerializeField]
        private TextMeshProUGUI line1;

        /// <summary>
        /// Each of the six sequence fields stays null until Hide or the matching ShowLine sets it;
        /// the UpdateLine queries dereference them without a null check.
        /// </summary>
        private Sequence sequenceLine1;

        [SerializeField]
        private UnityEngine.UI.Image bgLine2;

        [SerializeField]
        private TextMeshProUGUI line2;

        private Sequence sequenceLine2;

        [SerializeField]
        private UnityEngine.UI.Image bgLine3;

        [SerializeField]
        private TextMeshProUGUI line3;

        private Sequence sequenceLine3;

        [SerializeField]
        private UnityEngine.UI.Image bgLineDamagePhysical;

        [SerializeField]
        private TextMeshProUGUI lineDamagePhysical;

        private Sequence sequenceLineDamagePhysical;

        [SerializeField]
        private UnityEngine.UI.Image bgLineDamageEnergy;

        [SerializeField]
        private TextMeshProUGUI lineDamageEnergy;

        private Sequence sequenceLineDamageEnergy;

        [SerializeField]
        private UnityEngine.UI.Image bgLineDamageHealth;

        [SerializeField]
        private TextMeshProUGUI lineDamageHealth;

        private Sequence sequenceLineDamageHealth;

        /// <summary>
        /// Optional markers: each method touching them checks for null first, so a prefab may leave
        /// either unassigned.
        /// </summary>
        [SerializeField]
        private Transform containerDeath;

        [SerializeField]
        private Transform containerFriendlyFire;

        //-------------------------------------------------------------

        private bool isInit;

        //-------------------------------------------------------------
        //-------------------------------------------------------------
        //-------------------------------------------------------------

        /// <summary>
        /// UNITY METHOD
        /// </summary>
        private void Awake()
        {
            // If a SetLine call already ran the first-time reset, Awake leaves the lines as they
            // are; otherwise it performs that reset so every line starts hidden at zero scale.
            if (!isInit)
            {
                Hide();
            }
        }

        public override void Initialize()
        {
            // Base setup runs first, then the pivot's current position is stored for
            // SetBasePosition(true).
            base.Initialize();

            // Save base position
            basePivotPosition = pivot.localPosition;
        }

        /// <summary>
        /// Deactivates only lines whose sequence is missing or no longer playing, so a line in
        /// mid-animation keeps its object active, while the death and friendly-fire markers are
        /// always turned off. All six backgrounds are then zeroed in scale, so the next pop grows
        /// from nothing.
        /// </summary>
        public override void Hide()
        {
            if (sequenceLine1 == null || UpdateLine1())
            {
                bgLine1.gameObject.SetActive(false);
            }

            if (sequenceLine2 == null || UpdateLine2())
            {
                bgLine2.gameObject.SetActive(false);
            }

            if (sequenceLine3 == null || UpdateLine3())
            {
                bgLine3.gameObject.SetActive(false);
            }

            if (sequenceLineDamagePhysical == null || UpdateLineDamagePhysical())
            {
                bgLineDamagePhysical.gameObject.SetActive(false);
            }

            if (sequenceLineDamageEnergy == null || UpdateLineDamageEnergy())
            {
                bgLineDamageEnergy.gameObject.SetActive(false);
            }

            if (sequenceLineDamageHealth == null || UpdateLineDamageHealth())
            {
                bgLineDamageHealth.gameObject.SetActive(false);
            }

            if (containerDeath != null)
            {
                containerDeath.gameObject.SetActive(false);
            }

            if (containerFriendlyFire != null)
            {
                containerFriendlyFire.gameObject.SetActive(false);
            }

            // Create sequences
            sequenceLine1 = sequenceLine1 ?? DOTween.Sequence();
            // Only null sequences get a fresh empty one, so after any Hide the UpdateLine queries
            // have an object to ask; existing sequences are kept as they are.
            sequenceLine2 = sequenceLine2 ?? DOTween.Sequence();
            sequenceLine3 = sequenceLine3 ?? DOTween.Sequence();
            sequenceLineDamagePhysical = sequenceLineDamagePhysical ?? DOTween.Sequence();
            sequenceLineDamageEnergy = sequenceLineDamageEnergy ?? DOTween.Sequence();
            sequenceLineDamageHealth = sequenceLineDamageHealth ?? DOTween.Sequence();

            // Reset visuals
            bgLine1.rectTransform.localScale = Vector3.zero;
            bgLine2.rectTransform.localScale = Vector3.zero;
            bgLine3.rectTransform.localScale = Vector3.zero;
            bgLineDamagePhysical.rectTransform.localScale = Vector3.zero;
            bgLineDamageEnergy.rectTransform.localScale = Vector3.zero;
            bgLineDamageHealth.rectTransform.localScale = Vector3.zero;
        }

        /// <summary>
        /// Timed sequences run their HideLine through OnKill when killed here, and the explicit
        /// HideLine calls cover untimed lines and lines never shown. Together they leave every
        /// background inactive at zero scale. The killed sequences stay in their fields, so the
        /// UpdateLine queries still have an object to ask.
        /// </summary>
        public void ForceHide()
        {
            if (sequenceLine1 != null)
            {
                sequenceLine1.Kill();
            }

            if (sequenceLine2 != null)
            {
                sequenceLine2.Kill();
            }

            if (sequenceLine3 != null)
            {
                sequenceLine3.Kill();
            }

            if (sequenceLineDamagePhysical != null)
            {
                sequenceLineDamagePhysical.Kill();
            }

            if (sequenceLineDamageEnergy != null)
            {
                sequenceLineDamageEnergy.Kill();
            }

            if (sequenceLineDamageHealth != null)
            {
                sequenceLineDamageHealth.Kill();
            }

            HideLine1();
            HideLine2();
            HideLine3();
            HideLineEnergy();
            HideLinePhysical();
            HideLineHealth();

            if (containerDeath != null)
            {
                containerDeath.gameObject.SetActive(false);
            }

            if (containerFriendlyFire != null)
            {
                containerFriendlyFire.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// True restores the position captured by Initialize; false snaps the pivot to its parent's
        /// origin.
        /// </summary>
        public void SetBasePosition(bool value)
        {
            if (value)
            {
                pivot.transform.localPosition = basePivotPosition;
            }
            else
            {
                pivot.transform.localPosition = Vector3.zero;
            }
        }

        public void SetLine1(string message, Color color)
        {
            SetLine(line1, message, color);
        }

        public void SetLine2(string message, Color color)
        {
            SetLine(line2, message, color);
        }

        public void SetLine3(string message, Color color)
        {
            SetLine(line3, message, color);
        }

        public void SetLinePhysical(string message, Color color)
        {
            SetLine(lineDamagePhysical, message, color);
        }

        public void SetLineEnergy(string message, Color color)
        {
            SetLine(lineDamageEnergy, message, color);
        }

        public void SetLineHealth(string message, Color color)
        {
            SetLine(lineDamageHealth, message, color);
        }

        /// <summary>
        /// The first call in the object's life runs Hide to reset every line and create the
        /// sequences, then sets isInit so later calls and a later Awake skip that reset. Writing
        /// text and colour does not show the line; the matching ShowLine call does.
        /// </summary>
        private void SetLine(TextMeshProUGUI txt, string message, Color color)
        {
            if (!isInit)
            {
                Hide();
            }

            isInit = true;

            txt.text = message;
            txt.color = color;
        }

        /// <summary>
        /// No-op when the prefab has no death container.
        /// </summary>
        public void SetDead(bool value)
        {
            if (containerDeath == null)
            {
                return;
            }

            containerDeath.gameObject.SetActive(value);
        }

        /// <summary>
        /// No-op when the prefab has no friendly-fire container.
        /// </summary>
        public void SetFriendlyFire(bool value)
        {
            if (containerFriendlyFire == null)
            {
                return;
            }

            containerFriendlyFire.gameObject.SetActive(value);
        }

        /// <summary>
        /// Killing the old sequence first matters for timed lines: its OnKill runs HideLine1, so
        /// the new pop starts from zero scale. An untimed old sequence has no OnKill, so the new
        /// 0.25-second OutBack grow starts from whatever scale the background has. DOKill then
        /// stops any other tween targeting the background's rect transform.
        /// </summary>
        public void ShowLine1(float duration = -1)
        {
            // Kill existing sequence
            if (sequenceLine1 != null)
            {
                sequenceLine1.Kill();
            }

            // Kill tweens
            bgLine1.rectTransform.DOKill();

            // Show
            bgLine1.gameObject.SetActive(true);

            // Create sequence
            sequenceLine1 = DOTween.Sequence();
            sequenceLine1.Append(bgLine1.rectTransform.DOScale(1, 0.25f).SetEase(Ease.OutBack));

            // Any duration above -1, including 0, adds a hold and an exit. With duration 2 the
            // line grows over 0.25 s, holds 2 s and shrinks over 0.25 s, and HideLine1 runs at 2.5
            // s. The default -1 leaves it at full size until something hides it.
            if (duration > -1)
            {
                sequenceLine1.AppendInterval(duration);
                sequenceLine1.Append(bgLine1.rectTransform.DOScale(0, 0.25f).SetEase(Ease.OutSine));
                sequenceLine1.OnComplete(HideLine1);
                // OnKill covers a sequence cut short by a later ShowLine1 or by ForceHide;
                // HideLine can run repeatedly, so reaching it from both callbacks does no harm.
                sequenceLine1.OnKill(HideLine1);
            }

            // Play sequence
            sequenceLine1.Play();
        }

        /// <summary>
        /// Same steps as ShowLine1, for the second line's background and sequence.
        /// </summary>
        public void ShowLine2(float duration = -1)
        {

            // Kill existing sequence
            if (sequenceLine2 != null)
            {
                sequenceLine2.Kill();
            }

            // Kill tweens
            bgLine2.rectTransform.DOKill();

            // Show
            bgLine2.gameObject.SetActive(true);

            // Create sequence
            sequenceLine2 = DOTween.Sequence();
            sequenceLine2.Append(bgLine2.rectTransform.DOScale(1, 0.25f).SetEase(Ease.OutBack));

            if (duration > -1)
            {
                sequenceLine2.AppendInterval(duration);
                sequenceLine2.Append(bgLine2.rectTransform.DOScale(0, 0.25f).SetEase(Ease.OutSine));
                sequenceLine2.OnComplete(HideLine2);
                sequenceLine2.OnKill(HideLine2);
            }

            // Play sequence
            sequenceLine2.Play();
        }

        /// <summary>
        /// Same steps as ShowLine1, for the third line's background and sequence.
        /// </summary>
        public void ShowLine3(float duration = -1)
        {
            // Kill existing sequence
            if (sequenceLine3 != null)
            {
                sequenceLine3.Kill();
            }

            // Kill tweens
            bgLine3.rectTransform.DOKill();

            // Show
            bgLine3.gameObject.SetActive(true);

            // Create sequence
            sequenceLine3 = DOTween.Sequence();
            sequenceLine3.Append(bgLine3.rectTransform.DOScale(1, 0.25f).SetEase(Ease.OutBack));

            if (duration > -1)
            {
                sequenceLine3.AppendInterval(duration);
                sequenceLine3.Append(bgLine3.rectTransform.DOScale(0, 0.25f).SetEase(Ease.OutSine));
                sequenceLine3.OnComplete(HideLine3);
                sequenceLine3.OnKill(HideLine3);
            }

            // Play sequence
            sequenceLine3.Play();
        }

        /// <summary>
        /// Same steps as ShowLine1, for the physical damage line, hiding through HideLinePhysical.
        /// </summary>
        public void ShowLineDamagePhysical(float duration = -1)
        {
            // Kill existing sequence
            if (sequenceLineDamagePhysical != null)
            {
                sequenceLineDamagePhysical.Kill();
            }

            // Kill tweens
            bgLineDamagePhysical.rectTransform.DOKill();

            // Show
            bgLineDamagePhysical.gameObject.SetActive(true);

            // Create sequence
            sequenceLineDamagePhysical = DOTween.Sequence();
            sequenceLineDamagePhysical.Append(bgLineDamagePhysical.rectTransform.DOScale(1, 0.25f).SetEase(Ease.OutBack));

            if (duration > -1)
            {
                sequenceLineDamagePhysical.AppendInterval(duration);
                sequenceLineDamagePhysical.Append(bgLineDamagePhysical.rectTransform.DOScale(0, 0.25f).SetEase(Ease.OutSine));
                sequenceLineDamagePhysical.OnComplete(HideLinePhysical);
                sequenceLineDamagePhysical.OnKill(HideLinePhysical);
            }

            // Play sequence
            sequenceLineDamagePhysical.Play();
        }

        /// <summary>
        /// Same steps as ShowLine1, for the energy damage line, hiding through HideLineEnergy.
        /// </summary>
        public void ShowLineDamageEnergy(float duration = -1)
        {
            // Kill existing sequence
            if (sequenceLineDamageEnergy != null)
            {
                sequenceLineDamageEnergy.Kill();
            }

            // Kill tweens
            bgLineDamageEnergy.rectTransform.DOKill();

            // Show
            bgLineDamageEnergy.gameObject.SetActive(true);

            // Create sequence
            sequenceLineDamageEnergy = DOTween.Sequence();
            sequenceLineDamageEnergy.Append(bgLineDamageEnergy.rectTransform.DOScale(1, 0.25f).SetEase(Ease.OutBack));

            if (duration > -1)
            {
                sequenceLineDamageEnergy.AppendInterval(duration);
                sequenceLineDamageEnergy.Append(bgLineDamageEnergy.rectTransform.DOScale(0, 0.25f).SetEase(Ease.OutSine));
                sequenceLineDamageEnergy.OnComplete(HideLineEnergy);
                sequenceLineDamageEnergy.OnKill(HideLineEnergy);
            }

            // Play sequence
            sequenceLineDamageEnergy.Play();
        }

        /// <summary>
        /// Same steps as ShowLine1, for the health damage line, hiding through HideLineHealth.
        /// </summary>
        public void ShowLineDamageHealth(float duration = -1)
        {
            // Kill existing sequence
            if (sequenceLineDamageHealth != null)
            {
                sequenceLineDamageHealth.Kill();
            }

            // Kill tweens
            bgLineDamageHealth.rectTransform.DOKill();

            // Show
            bgLineDamageHealth.gameObject.SetActive(true);

            // Create sequence
            sequenceLineDamageHealth = DOTween.Sequence();
            sequenceLineDamageHealth.Append(bgLineDamageHealth.rectTransform.DOScale(1, 0.25f).SetEase(Ease.OutBack));

            if (duration > -1)
            {
                sequenceLineDamageHealth.AppendInterval(duration);
                sequenceLineDamageHealth.Append(bgLineDamageHealth.rectTransform.DOScale(0, 0.25f).SetEase(Ease.OutSine));
                sequenceLineDamageHealth.OnComplete(HideLineHealth);
                sequenceLineDamageHealth.OnKill(HideLineHealth);
            }

            // Play sequence
            sequenceLineDamageHealth.Play();
        }

        /// <summary>
        /// True once the sequence is not playing or has completed: for an untimed line after its
        /// 0.25 s grow, for a timed one after the shrink. A paused sequence also counts. Throws if
        /// neither Hide nor ShowLine1 has set the field yet.
        /// </summary>
        public bool UpdateLine1()
        {
            return !sequenceLine1.IsPlaying() || sequenceLine1.IsComplete();
        }

        /// <summary>
        /// Same test for the second line's sequence.
        /// </summary>
        public bool UpdateLine2()
        {
            return !sequenceLine2.IsPlaying() || sequenceLine2.IsComplete();
        }

        /// <summary>
        /// Same test for the third line's sequence.
        /// </summary>
        public bool UpdateLine3()
        {
            return !sequenceLine3.IsPlaying() || sequenceLine3.IsComplete();
        }

        /// <summary>
        /// Same test for the physical damage sequence.
        /// </summary>
        public bool UpdateLineDamagePhysical()
        {
            return !sequenceLineDamagePhysical.IsPlaying() || sequenceLineDamagePhysical.IsComplete();
        }

        /// <summary>
        /// Same test for the energy damage sequence.
        /// </summary>
        public bool UpdateLineDamageEnergy()
        {
            return !sequenceLineDamageEnergy.IsPlaying() || sequenceLineDamageEnergy.IsComplete();
        }

        /// <summary>
        /// Same test for the health damage sequence.
        /// </summary>
        public bool UpdateLineDamageHealth()
        {
            return !sequenceLineDamageHealth.IsPlaying() || sequenceLineDamageHealth.IsComplete();
        }

        /// <summary>
        /// Parameterless wrappers so each line's hide can be passed as an OnComplete or OnKill
        /// callback.
        /// </summary>
        private void HideLine1() { HideLine(bgLine1); }
        private void HideLine2() { HideLine(bgLine2); }
        private void HideLine3() { HideLine(bgLine3); }
        private void HideLineEnergy() { HideLine(bgLineDamageEnergy); }
        private void HideLinePhysical() { HideLine(bgLineDamagePhysical); }
        private void HideLineHealth() { HideLine(bgLineDamageHealth); }
        /// <summary>
        /// Deactivating and zeroing scale together means a later ShowLine always grows the
        /// background from nothing.
        /// </summary>
        private void HideLine(UnityEngine.UI.Image img)
        {
            img.gameObject.SetActive(false);
            img.rectTransform.localScale = Vector3.zero;
        }
    }
}
