/*
 * A flame cone that does not travel: it is stretched from the muzzle to the destination and stays
 * until StopFlammer. On each playing frame it measures the turn about y since the last frame and
 * writes a rate-limited value into the three flame materials' _Degrees. Play grows the cone and
 * adds camera shake. StopFlammer shrinks and hides the cone, stops the particles, removes the
 * shake and ends after 1.5 s.
 */
using ZenveVik.TimeManager;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXIncendineCombustorFlammer : VFXProjectile
    {
        public GameObject rescaleConePivot;
        public GameObject conePivot;

        public MeshRenderer flammer1;
        public MeshRenderer flammer2;
        public MeshRenderer flammer3;

        /// <summary>
        /// Null until the first playing frame, which stores the current rotation so that frame's
        /// delta is zero.
        /// </summary>
        private Quaternion? lastRotation;
        private float velocityY;
        
        protected override void ResetData()
        {
            base.ResetData();

            rescaleConePivot.gameObject.SetActive(false);
            conePivot.transform.localScale = new Vector3(1, 1, 0);
            // These write to sharedMaterial, so every renderer using the same material asset sees
            // the reset.
            flammer1.sharedMaterial.SetFloat("_Degrees", 0);
            flammer2.sharedMaterial.SetFloat("_Degrees", -0);
            flammer3.sharedMaterial.SetFloat("_Degrees", 0);
        }

        protected override void UpdatePlaying()
        {
            base.UpdatePlaying();

            if (!lastRotation.HasValue)
                lastRotation = transform.rotation;
            var deltaRotate = Quaternion.Inverse(lastRotation.Value) * transform.rotation; 
            
            var y = deltaRotate.eulerAngles.y;
            
            // Wraps the angle into -180..180, so 350 becomes -10 and a small turn to either side
            // stays small.
            while (y > 180f) 
                y -= 360f;
            while (y < -180f) 
                y += 360f;
            
            y *= 2;
            
            // velocityY holds the negated previous output, so this caps each frame's change at
            // 0.2. For example, with a previous value of 0 and a 5 degree turn, y is 10, which
            // clamps to 0.2 and is stored as -0.2. The same turn on the next frame clamps 10 to
            // 0..0.4, giving 0.4, which is stored as -0.4.
            velocityY = Mathf.Clamp(y, -1*velocityY - 0.2f, -1*velocityY + 0.2f);
            
            velocityY = Mathf.Clamp(velocityY, -3, 3) * -1;

            flammer1.sharedMaterial.SetFloat("_Degrees", velocityY);
            flammer2.sharedMaterial.SetFloat("_Degrees", velocityY * -2);
            flammer3.sharedMaterial.SetFloat("_Degrees", velocityY);
            
            lastRotation = transform.rotation;
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // Only z is scaled: a destination 14.9 units away gives z = 14.9 / 7.45 = 2.
            transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, Vector3.Distance(destination, transform.position) / 7.45f);
            rescaleConePivot.transform.position = destination;
            conePivot.transform.position = transform.position;
        }

        public override void Play()
        {
            base.Play();

            rescaleConePivot.gameObject.SetActive(true);
            conePivot.transform.localScale = new Vector3(1, 1, 0.1f);
            DOTween.To(() => conePivot.transform.localScale, x => conePivot.transform.localScale = x, Vector3.one, 0.2f).SetEase(Ease.InSine);
            if (BattleManager.engine3D != null)
            {
                // Adds 0.3 to the shake block. StopFlammer removes it.
                BattleManager.engine3D.containerCamera.ShakeBlock(0.3f);
            }
        }

        /// <summary>
        /// Left empty so the base launch step does nothing; the flame ends through StopFlammer
        /// instead.
        /// </summary>
        protected override void LaunchProjectile()
        {
            
        }

        protected override void ProjectileEnd()
        {
            
        }

        public void StopFlammer()
        {
            DOTween.To(() => rescaleConePivot.transform.localScale, x => rescaleConePivot.transform.localScale = x, new Vector3(1, 1, 0.1f), 0.9f).SetEase(Ease.InSine).OnComplete(
                () =>
                {
                    rescaleConePivot.gameObject.SetActive(false);
                });
            
            
            foreach (var particle in particles)
            {
                particle.Stop(false);
            }
            
            TimeManager.Delay(1.5f, End);
            if (BattleManager.engine3D != null)
                BattleManager.engine3D.containerCamera.ShakeBlock(-0.3f);
        }
    }
}
