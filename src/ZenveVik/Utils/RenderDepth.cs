/*
 * Sets the camera on this GameObject to render a depth-and-normals texture each time the component
 * is enabled, in edit mode as well.
 */
using UnityEngine;

namespace ZenveVik.Utils
{
    [ExecuteInEditMode]
    public class RenderDepth : MonoBehaviour
    {
        private void OnEnable()
        {
            GetComponent<Camera>().depthTextureMode = DepthTextureMode.DepthNormals;
        }
    }
}
