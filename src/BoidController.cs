using UnityEngine;

/// <summary>
/// Flock settings shared by every BoidBehaviour that points at it; its own position and forward
/// count as one extra neighbour of each boid.
/// </summary>
public class BoidController : MonoBehaviour
{
    public float velocity = 6.0f;
    [Range(0.0f, 0.9f)]
    public float velocityVariation = 0.5f;
    public float rotationCoeff = 4.0f;
    public float neighborDist = 2.0f;
    public LayerMask searchLayer;
}
