/*
 * Steers one flock member each frame from the shared settings in a BoidController. It gathers
 * neighbours on the controller's search layer within neighborDist and sums their separation. It
 * averages their heading and position, seeding both with the controller's own forward and
 * position. It then turns smoothly toward the combined direction and moves forward. Speed varies
 * per boid through Perlin noise sampled at a random seed picked in Start.
 */
using UnityEngine;

public class BoidBehaviour : MonoBehaviour
{
    public BoidController controller;
    float noiseOffset;
    public float animationSpeedVariation = 0.2f;

    /// <summary>
    /// Pushes away from a neighbour with a length that falls linearly to zero at neighborDist; at
    /// half that distance the result is a vector of length 0.5 pointing away.
    /// </summary>
    Vector3 GetSeparationVector(Transform target){
        Vector3 diff = transform.position - target.transform.position;
        float diffLen = diff.magnitude;
        float scaler = Mathf.Clamp01(1.0f - diffLen / controller.neighborDist);
        return diff * (scaler / diffLen);
    }

    void Start()
    {
        noiseOffset = Random.value * 10.0f;

        Animator anim = GetComponent<Animator>();
        if(anim)
            anim.speed = Random.Range(-1f, 1f) * animationSpeedVariation + 1f;
    }

    void Update()
    {
        Vector3 currentPosition = transform.position;
        Quaternion currentRotation = transform.rotation;

        // Maps Perlin output to roughly -1..1, so velocity swings by up to velocityVariation times
        // the base speed.
        float noise = Mathf.PerlinNoise(Time.time, noiseOffset) * 2f - 1f;
        float velocity = controller.velocity * (1f + noise * controller.velocityVariation);

        Vector3 separation = Vector3.zero;
        Vector3 alignment = controller.transform.forward;
        Vector3 cohesion = controller.transform.position;

        Collider[] colliders = Physics.OverlapSphere(currentPosition, controller.neighborDist, (int)controller.searchLayer);

        foreach(var collider in colliders)
        {
            if(collider.gameObject == this.gameObject)
                continue;

            var t = collider.transform;
            separation += GetSeparationVector(t);
            alignment += t.forward;
            cohesion += t.position;
        }

        var avg = 1.0f / colliders.Length;
        alignment *= avg;
        cohesion *= avg;
        cohesion = (cohesion - currentPosition).normalized;

        var direction = separation + alignment + cohesion;
        var rotation = Quaternion.FromToRotation(Vector3.forward, direction.normalized);

        if(rotation != currentRotation)
        {
            // ratio = exp(-rotationCoeff * dt) is the share of the old rotation kept, so a larger
            // coefficient or a longer frame turns the boid faster, consistently across frame
            // rates.
            float ratio = Mathf.Exp(-controller.rotationCoeff * Time.deltaTime);
            transform.rotation = Quaternion.Slerp(rotation, currentRotation, ratio);
        }

        transform.position = currentPosition + transform.forward * (velocity * Time.deltaTime);
    }
}
