/*
 * Shakes this object's local rotation and chosen local position axes by an amount driven by a
 * trauma value in [0,1]. Shake and ShakeBlock raise trauma. Each frame, Update samples Perlin
 * noise per axis, scales it by trauma squared, and then decays trauma toward the floor that
 * ShakeBlock sets. Once trauma reaches zero, Update writes zero to every shaken axis and then does
 * nothing until trauma is raised again.
 */
using UnityEngine;
using Sirenix.OdinInspector;

namespace ZenveVik.Engine3D
{
    public class CameraShake : MonoBehaviour
    {
        [SerializeField, BoxGroup("Position")]
        private bool shakePosition;
        [SerializeField, ShowIf("shakePosition"), BoxGroup("Position")]
        private bool shakeXPosition, shakeYPosition, shakeZPosition;
        [SerializeField, ShowIf("shakePosition"), BoxGroup("Position")]
        private float maxPosition;
        [SerializeField, BoxGroup("Rotation")]
        private bool shakeRotaion;
        [SerializeField, ShowIf("shakeRotaion"), BoxGroup("Rotation")]
        private float maxRotation;

        #region private values
        /// <summary>
        /// Each axis samples a different noise row through its own seed, so the six axes move
        /// independently.
        /// </summary>
        private float seedPositionX;
        private float seedPositionY;
        private float seedPositionZ;
        private float seedRotationX;
        private float seedRotationY;
        private float seedRotationZ;
        private float trauma;
        /// <summary>
        /// This is the lower bound for decay in Update. While it is above 0, trauma never reaches 0
        /// and the shake never stops. In this class only ShakeBlock changes it, and only upward.
        /// </summary>
        private float blockedTrauma;
        private float timeSpeed;
        private float perlinScale;
        #endregion


        private void Awake()
        {
            seedPositionX = 7f;
            seedPositionY = 8f;
            seedPositionZ = 9f;
            seedRotationX = 10f;
            seedRotationY = 11f;
            seedRotationZ = 12f;
            // Trauma decays by this much per second, so it falls from 1 to 0 in 1.25 seconds.
            timeSpeed = 0.8f;
            // Scales real time before sampling, so the noise sample moves quickly and the offset
            // changes every frame.
            perlinScale = 80f;
        }

        void Update()
        {
            if (trauma <= 0) return;

            if (shakeRotaion)
            {
                // PerlinNoise gives roughly 0 to 1, and times 2 minus 1 maps that to about -1 to
                // 1, so the shake swings both ways.
                float rotationX = ((Mathf.PerlinNoise(seedRotationX, Time.realtimeSinceStartup * perlinScale) * 2f) - 1f);
                float rotationY = ((Mathf.PerlinNoise(seedRotationY, Time.realtimeSinceStartup * perlinScale) * 2f) - 1f);
                float rotationZ = ((Mathf.PerlinNoise(seedRotationZ, Time.realtimeSinceStartup * perlinScale) * 2f) - 1f);

                // Squaring trauma keeps light shakes small. For example, trauma 0.5 with
                // maxRotation 10 gives at most 2.5 degrees.
                float maxRot = maxRotation * trauma * trauma;
                // The angles are assigned rather than added, so any other local rotation on this
                // transform is replaced while the shake runs.
                transform.localEulerAngles = new Vector3(maxRot * rotationX, maxRot * rotationY, maxRot * rotationZ);
            }

            if (shakePosition)
            {
                float maxPos = maxPosition * trauma * trauma;

                float positionX = transform.localPosition.x;
                float positionY = transform.localPosition.y;

                if (shakeXPosition)
                {
                    float rotation = ((Mathf.PerlinNoise(seedPositionX, Time.realtimeSinceStartup * perlinScale) * 2f) - 1f);
                    positionX = maxPos * rotation;
                }
                if (shakeYPosition)
                {
                    float rotation = ((Mathf.PerlinNoise(seedPositionY, Time.realtimeSinceStartup * perlinScale) * 2f) - 1f);
                    positionY = maxPos * rotation;
                }

                float positionZ = transform.localPosition.z;
                if (shakeZPosition)
                {
                    float rotation = ((Mathf.PerlinNoise(seedPositionZ, Time.realtimeSinceStartup * perlinScale) * 2f) - 1f);
                    positionZ = maxPos * rotation;
                }

                transform.localPosition = new Vector3(positionX, positionY, positionZ);
            }

            // The clamp keeps trauma between blockedTrauma and 1 while it decays.
            trauma = Mathf.Clamp(trauma - Time.deltaTime * timeSpeed, blockedTrauma, 1f);
            if (trauma <= 0)
            {
                // Snaps a slightly negative value to exactly 0, then sets the shaken axes back to
                // 0 once so the last offset does not linger.
                trauma = 0;
                if (shakeRotaion)
                {
                    transform.localEulerAngles = Vector3.zero;
                }
                if (shakePosition)
                {
                    float positionX = transform.localPosition.x;
                    if (shakeXPosition) positionX = 0f;

                    float positionY = transform.localPosition.y;
                    if (shakeYPosition) positionY = 0f;

                    float positionZ = transform.localPosition.z;
                    if (shakeZPosition) positionZ = 0f;

                    transform.localPosition = new Vector3(positionX, positionY, positionZ);
                }
            }
        }

        public void Shake(float trauma = 0f)
        {
            // With no positive amount, this adds one frame of decay, so calling Shake() every
            // frame cancels the decay in Update and holds trauma steady. At 60 fps that adds about
            // 0.0133.
            if (trauma <= 0f) this.trauma += Time.deltaTime * timeSpeed;
            this.trauma = Mathf.Clamp01(this.trauma + trauma);
        }

        public void ShakeBlock(float trauma)
        {
            // Raises both the floor and trauma by the same amount, each capped at 1.
            blockedTrauma = Mathf.Clamp01(blockedTrauma + trauma);
            Shake(trauma);
        }
    }
}
