using UnityEngine;

/// <summary>
/// Noise shake that fades out over its duration; Reset starts it again at full strength.
/// Position is the offset, YawPitch the same offset read as yaw and pitch in degrees.
/// </summary>
[System.Serializable]
public class Shaker
{
    public float amplitude = 1f;
    public float frequency = 10f;
    public float duration = 1f;

    private float time;

    public Vector3 Position { get; private set; }

    public Quaternion YawPitch { get; private set; } = Quaternion.identity;

    public void Update(float deltaTime)
    {
        time += deltaTime;
        float strength = duration > 0f ? amplitude * Mathf.Clamp01(1f - time / duration) : 0f;
        float t = time * frequency;

        // Noise spans 0 to 1, shifted to -1 to 1 on each axis.
        Position = new Vector3(
            Mathf.PerlinNoise(t, 0f) * 2f - 1f,
            Mathf.PerlinNoise(0f, t) * 2f - 1f,
            Mathf.PerlinNoise(t, t) * 2f - 1f) * strength;
        YawPitch = Quaternion.Euler(Position.y, Position.x, 0f);
    }

    public void Reset()
    {
        time = 0f;
    }
}
