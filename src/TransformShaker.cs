/*
 * Each frame, offsets this object's local position and rotation from the values recorded in Awake.
 * The offsets come from two Shaker instances advanced by the frame time, and Reshake resets both.
 */
using UnityEngine;

public class TransformShaker : MonoBehaviour
{

    public Shaker position;
    public Shaker rotation;
    Vector3 initialPosition;
    Quaternion initialRotation;

    void Awake()
    {
        initialPosition = transform.localPosition;
        initialRotation = transform.localRotation;
    }

    void Update()
    {
        position.Update(Time.deltaTime);
        rotation.Update(Time.deltaTime);

        transform.localPosition = initialPosition + position.Position;
        // YawPitch is multiplied on the left, so it is applied after the initial rotation, in the
        // parent's space.
        transform.localRotation = rotation.YawPitch * initialRotation;
    }

    public void Reshake()
    {
        position.Reset();
        rotation.Reset();
    }
}
