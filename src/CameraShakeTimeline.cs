using ZenveVik.Engine3D;
using UnityEngine;

public class CameraShakeTimeline : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Shakes the parent camera every frame while this component is enabled. The parent is
        // looked up again each frame.
        this.GetComponentInParent<CameraShake>().Shake(1);
    }
}
