/*
 * Declares an empty component with no fields or behaviour of its own.
 */
using UnityEngine;


namespace ZenveVik.Engine3D
{
    public class TestBuffer : MonoBehaviour
    {
    }
}
