/*
 * Sets global shader values in an endless cycle. It first picks a random point inside the
 * collider's XZ bounds and a radius. It then raises LivingMetalDuration from 0 to 1 and back over
 * 3 to 8 seconds, and waits another 3 to 8 seconds. While all timers are zero it picks a new point
 * at once.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class LivingMetalEnergy : MonoBehaviour
{

    public Vector2 randomPoint;
    public float duration;

    public float nextDelay;

    public float waitDuration;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (nextDelay > 0)
        {
            // For example, with duration 4 and nextDelay 3, one second has elapsed, giving
            // sin(π/4) ≈ 0.71. The value peaks at the halfway point.
            Shader.SetGlobalFloat("LivingMetalDuration", Mathf.Sin(Mathf.PI * ((duration - nextDelay) / duration)));
            nextDelay -= Time.deltaTime;
        }
        else if(waitDuration > 0)
        {
            waitDuration -= Time.deltaTime;
        }
        else
        {
            // These are world-space bounds. The point's z lands in the Vector2's y.
            Bounds bounds = GetComponent<Collider>().bounds;
            // Generate a random Position inside the Collider bounds
            randomPoint = new Vector2(
                Random.Range(bounds.min.x, bounds.max.x),
                Random.Range(bounds.min.z, bounds.max.z));

            Shader.SetGlobalVector("LivingMetalEnergy", randomPoint);
            // The integer overload gives a whole-number radius from 6 to 11.
            Shader.SetGlobalFloat("LivingMetalRadius", Random.Range(6, 12));
            this.nextDelay = Random.Range(3f, 8f);
            duration = nextDelay;
            this.waitDuration = Random.Range(3f, 8f);

        }
    }

}
