/*
 * Sets a lens flare's brightness each frame from the main camera's horizontal bearing around this
 * object. The flare is brightest when that bearing is a multiple of angleCutout degrees and fades
 * linearly to zero angleMaxOffset degrees away.
 */
using UnityEngine;

// In edit mode, emulate a camera looking at the lensflare
[ExecuteInEditMode]
public class LensCameraAnimation : MonoBehaviour
{
    private LensFlare lensFlare;
    public float lensFlareMaxBrightness = 0.5f;

    public float angleMaxOffset = 5.0f;
    public float angleCutout = 120.0f;

    private void Start()
    {
        lensFlare = GetComponent<LensFlare>();
    }

    private void Update()
    {
        // Both heights are dropped, so only the bearing in the XZ plane counts.
        Vector3 direction = new Vector3(Camera.main.transform.position.x, 0, Camera.main.transform.position.z) - new Vector3(transform.position.x, 0, transform.position.z);
        float angle = AngleSigned(direction, Vector3.right, Vector3.up);
        angle = angle < 0 ? 180.0f + (180.0f + angle) : angle; // Make the angle go from 0 - 360 instead
        // With the defaults (120, 5, 0.5), a bearing of 122 or 118 ends at 2 degrees off and gives
        // (5 - 2) * 0.5 / 5 = 0.3. A bearing of 60 is clamped to 5 and gives 0.
        float flareVisible = Mathf.Abs(angle) % angleCutout;
        flareVisible = flareVisible > angleMaxOffset ? angleCutout - flareVisible : flareVisible;
        flareVisible = flareVisible > angleMaxOffset ? angleMaxOffset : flareVisible;
        lensFlare.brightness = (angleMaxOffset - flareVisible) * lensFlareMaxBrightness / angleMaxOffset;
    }

    /// <summary>
    /// Returns the angle from v1 to v2 in degrees, from -180 to 180. Its sign is positive when v1 ×
    /// v2 points along n.
    /// </summary>
    public static float AngleSigned(Vector3 v1, Vector3 v2, Vector3 n)
    {
        return Mathf.Atan2(
            Vector3.Dot(n, Vector3.Cross(v1, v2)),
            Vector3.Dot(v1, v2)) * Mathf.Rad2Deg;
    }
}
