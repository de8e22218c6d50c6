/*
 * Flame cone that stretches to its target and bends its three flame materials as the emitter
 * turns. UpdatePlaying compares the current rotation with the previous frame's rotation to get a
 * turning speed. That speed is smoothed and written as "_Degrees" to the shared materials. Play
 * grows the cone in and shakes the camera. StopFlammer shrinks the cone, stops the particles,
 * offsets the shake and ends the effect 1.5 s later. ResetData puts the cone and materials back to
 * their rest state.
 */
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

using ZenveVik.TimeManager;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXCognisFlammerFlammer : VFXProjectile
    {
        public GameObject rescaleConePivot;
        public GameObject conePivot;

        public MeshRenderer flammer1;
        public MeshRenderer flammer2;
        public MeshRenderer flammer3;

        /// <summary>
        /// Holds the previous frame's rotation. It is null until the first playing update, so that
        /// the first frame measures no turn.
        /// </summary>
        Quaternion? lastRotation = null;
        /// <summary>
        /// Smoothed bend value sent to the materials. It is stored already negated, so the next
        /// frame's clamp range is built around -velocityY.
        /// </summary>
        float velocityY;

        protected override void ResetData()
        {
            base.ResetData();
            
            rescaleConePivot.gameObject.SetActive(false);
            conePivot.transform.localScale = new Vector3(1, 1, 0);
            
            // Writes to sharedMaterial change the material asset itself, so every renderer using
            // these materials shows the same bend.
            flammer1.sharedMaterial.SetFloat("_Degrees", 0);
            flammer2.sharedMaterial.SetFloat("_Degrees", -0);
            flammer3.sharedMaterial.SetFloat("_Degrees", 0);
        }

        protected override void UpdatePlaying()
        {
            base.UpdatePlaying();

            if (!lastRotation.HasValue)
            {
                lastRotation = transform.rotation;
            }

            // Relative rotation from last frame to this one. Its euler y is the yaw turned during
            // the frame, in the range 0 to 360.
            Quaternion difference = Quaternion.Inverse(lastRotation.Value) * transform.rotation;
            float deltaAngle = difference.eulerAngles.y;
            //Fix angle to directionY
            while (deltaAngle > 180f) deltaAngle -= 360f;   
            while (deltaAngle < -180.0f) deltaAngle += 360f;

            // The doubled turn is the raw bend target; a 5-degree turn gives 10.
            deltaAngle *= 2;

            // The unnegated bend moves at most 0.2 per frame toward the target, then is capped at
            // ±3 and negated. For example, starting at 0 with target 10: the clamp to -0.2..0.2
            // gives 0.2, which is stored as -0.2. On the next frame the range is 0..0.4, giving
            // 0.4, which is stored as -0.4.
            velocityY = Mathf.Clamp(deltaAngle, -velocityY + -0.2f, -velocityY + 0.2f);
            velocityY = Mathf.Clamp(velocityY, -3, 3) * -1;
            
            flammer1.sharedMaterial.SetFloat("_Degrees", velocityY);
            // The middle flame bends twice as far as the outer two, and in the opposite direction.
            flammer2.sharedMaterial.SetFloat("_Degrees", velocityY * -2);
            flammer3.sharedMaterial.SetFloat("_Degrees", velocityY);
            
            lastRotation = transform.rotation;
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // x and y keep their current values and only the length follows the target. For
            // example, 14.9 units away gives 14.9 / 7.45 = 2.
            transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, Vector3.Distance(destination, transform.position) / 7.45f);
            // The far pivot sits at the target and the near pivot at the emitter, so each cone end
            // is anchored where it belongs.
            rescaleConePivot.transform.position = destination;
            conePivot.transform.position = transform.position;
        }

        public override void Play()
        {
            base.Play();

            rescaleConePivot.gameObject.SetActive(true);
            // The cone starts at a tenth of its length and DOTween grows it to full size over 0.4
            // s with an ease-out curve.
            conePivot.transform.localScale = new Vector3(1, 1, 0.1f);

            conePivot.transform.DOScale(Vector3.one, 0.4f).SetEase(Ease.OutQuad);
            BattleManager.engine3D.containerCamera.ShakeBlock(0.3f);
        }

        protected override void LaunchProjectile() {}
        
        protected override void ProjectileEnd() { }

        public void StopFlammer()
        {
            // The far cone collapses to a tenth of its length over 0.9 s and is hidden once that
            // finishes. This completes before the 1.5 s End call below.
            rescaleConePivot.transform.DOScale(new Vector3(1, 1, 0.1f), 0.9f).SetEase(Ease.OutQuad).OnComplete(() =>
            {
                rescaleConePivot.gameObject.SetActive(false);
            });
            
            foreach(ParticleSystem part in particles)
            {
                // Stop(false) stops each system emitting without touching child systems, so flames
                // already in flight finish on their own.
                part.Stop(false);
            }
            
            TimeManager.Delay(1.5f, End);
            // Passes the negative of the 0.3 given in Play.
            BattleManager.engine3D.containerCamera.ShakeBlock(-0.3f);
        }
    }
}
