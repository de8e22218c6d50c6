/*
 * Renders two offscreen masks for a camera and passes both to a final full-screen blit. Start
 * creates one child camera per mask, each with a culling mask of 0 and an attached command buffer.
 * Each frame, OnPreRender re-records those buffers so the registered occluder renderers and
 * occluded-object renderers are drawn with their own materials into two textures. OnRenderImage
 * then blits the camera image through a buffer material that receives both textures. The static
 * Add and Remove methods fill the two renderable sets on every instance found on
 * Camera.allCameras. OnPreRender does nothing until Start has created the buffers.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System.Collections.Generic;
using System.Linq;

namespace ZenveVik.OccludedObjects
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(Camera))]
    public class OccluderEffect : MonoBehaviour
    {
        /// <summary>
        /// Cached by the Camera property, which fetches the required Camera component on first use.
        /// </summary>
        private Camera refCamera = null;
        private Camera occluderCamera = null;
        private Camera occludedObjectCamera = null;

        /// <summary>
        /// Overwritten on every OnRenderImage with the images the camera passed in, so these hold
        /// the latest frame's source and destination.
        /// </summary>
        public RenderTexture sourceTexture = null;
        public RenderTexture destinationTexture = null;
        /// <summary>
        /// Created in Start and released in Clear. Each child camera targets one of these, and the
        /// buffer material reads both in OnRenderImage.
        /// </summary>
        public RenderTexture occluderTexture = null;
        public RenderTexture occludedObjectTexture = null;

        private CommandBuffer occluderBuffer = null;
        private CommandBuffer occludedObjectBuffer = null;

        /// <summary>
        /// Filled only by the static Add and emptied by Remove. OccludeRenderable does not override
        /// equality, so each instance is held once.
        /// </summary>
        private HashSet<OccludeRenderable> occluders = new HashSet<OccludeRenderable>();
        private HashSet<OccludeRenderable> occludedObjects = new HashSet<OccludeRenderable>();

        /// <summary>
        /// The same event is used to attach and to detach the buffers, because RemoveCommandBuffer
        /// only finds a buffer under the event it was added with.
        /// </summary>
        private CameraEvent bufferEvent;

        private Material occluderMaterial = null;
        private Shader occluderShader = null;

        private Material occludedObjectMaterial = null;
        private Shader occludedObjectShader = null;

        private Material bufferMaterial = null;
        private Shader bufferShader = null;

        private Camera Camera
        {
            get
            {
                if (refCamera == null) {
                    refCamera = GetComponent<Camera>();
                }

                return refCamera;
            }
        }

        private void Start()
        {
            bufferEvent = CameraEvent.AfterImageEffectsOpaque;

            // Shaders are loaded by name from a Resources folder, and each material below is built
            // from one of them.
            occluderShader = Resources.Load<Shader>("ZenveVik.OccludedObjects.Occluder");
            occludedObjectShader = Resources.Load<Shader>("ZenveVik.OccludedObjects.OccludedObject");
            bufferShader = Resources.Load<Shader>("ZenveVik.OccludedObjects.Buffer");

            occluderMaterial = new Material(occluderShader);
            occludedObjectMaterial = new Material(occludedObjectShader);
            bufferMaterial = new Material(bufferShader);

            // Releases any textures or buffers left from an earlier Start. On a first call every
            // field is still null and nothing happens.
            Clear();

            // Makes the main camera render a depth texture.
            Camera.depthTextureMode = DepthTextureMode.Depth;
    
            RenderTextureDescriptor renderTextureDescriptor;
    
            // Both offscreen textures take the camera's pixel size at Start: 8-bit ARGB, sRGB, a
            // 0-bit depth buffer and 8 MSAA samples.
            renderTextureDescriptor = new RenderTextureDescriptor(Camera.pixelWidth, Camera.pixelHeight, RenderTextureFormat.ARGB32, 0);
            renderTextureDescriptor.sRGB = true;
            renderTextureDescriptor.msaaSamples = 8;
    
            occluderTexture = new RenderTexture(renderTextureDescriptor);
            occludedObjectTexture = new RenderTexture(renderTextureDescriptor);
    
            // The child camera sits under the main camera and follows its transform. CopyFrom
            // matches the main camera's settings and transform, and the lines below override what
            // must differ.
            if (occluderCamera == null) {
                var occluderCameraParent = new GameObject("Occluder Camera");
                occluderCameraParent.transform.parent = this.Camera.transform;
                occluderCamera = occluderCameraParent.AddComponent<Camera>();
                occluderCamera.enabled = true;
                occluderCamera.CopyFrom(this.Camera);
                occluderCamera.allowMSAA = true;
                occluderCamera.renderingPath = RenderingPath.Forward;
                // Clearing to transparent black leaves alpha 0 wherever no registered renderer is
                // drawn.
                occluderCamera.backgroundColor = new Color(0, 0, 0, 0);
                occluderCamera.clearFlags = CameraClearFlags.SolidColor;
                occluderCamera.rect = new Rect(0, 0, 1, 1);
    
                // A culling mask of 0 renders no scene layer, so only the attached command
                // buffer's draws reach the texture.
                occluderCamera.cullingMask = 0;
                occluderCamera.targetTexture = occluderTexture;
            }
    
            if (occludedObjectCamera == null) {
                var occludedObjectCameraParent = new GameObject("Occluded Object Camera");
                occludedObjectCameraParent.transform.parent = this.Camera.transform;
                occludedObjectCamera = occludedObjectCameraParent.AddComponent<Camera>();
                occludedObjectCamera.enabled = true;
                occludedObjectCamera.CopyFrom(this.Camera);
                occludedObjectCamera.allowMSAA = true;
                occludedObjectCamera.renderingPath = RenderingPath.Forward;
                occludedObjectCamera.backgroundColor = new Color(0, 0, 0, 0);
                occludedObjectCamera.clearFlags = CameraClearFlags.SolidColor;
                occludedObjectCamera.rect = new Rect(0, 0, 1, 1);
    
                occludedObjectCamera.cullingMask = 0;
                occludedObjectCamera.targetTexture = occludedObjectTexture;
            }
    
            // Starts empty and is filled by OnPreRender each frame.
            occluderBuffer = new CommandBuffer {
                name = "Occluder Effect"
            };
            occluderCamera.AddCommandBuffer(bufferEvent, this.occluderBuffer);
    
            occludedObjectBuffer = new CommandBuffer {
                name = "Occluder Effect"
            };
            occludedObjectCamera.AddCommandBuffer(bufferEvent, this.occludedObjectBuffer);
        }

        /// <summary>
        /// Frees the textures and command buffers, detaching each buffer from its camera first when
        /// that camera exists. Nulling the buffer fields makes OnPreRender return early until Start
        /// runs again.
        /// </summary>
        private void Clear()
        {
            if (occluderTexture != null)
            {
                occluderTexture.Release();
                Destroy(occluderTexture);
                occluderTexture = null;
            }

            if (occludedObjectTexture != null)
            {
                occludedObjectTexture.Release();
                Destroy(occludedObjectTexture);
                occludedObjectTexture = null;
            }

            if (occluderBuffer != null)
            {
                if (occluderCamera != null) {
                    occluderCamera.RemoveCommandBuffer(bufferEvent, occluderBuffer);
                }
                occluderBuffer.Release();
                occluderBuffer = null;
            }

            if (occludedObjectBuffer != null)
            {
                if (occludedObjectCamera != null) {
                    occludedObjectCamera.RemoveCommandBuffer(bufferEvent, occludedObjectBuffer);
                }
                occludedObjectBuffer.Release();
                occludedObjectBuffer = null;
            }
        }

        /// <summary>
        /// Clear leaves the child camera objects and materials in place, so they are destroyed
        /// here.
        /// </summary>
        private void OnDestroy()
        {
            Clear();

            if (occluderCamera != null) {
                Destroy(occluderCamera.gameObject);
            }

            if (occludedObjectCamera != null) {
                Destroy(occludedObjectCamera.gameObject);
            }

            if (occluderMaterial != null) {
                Destroy(occluderMaterial);
            }

            if (occludedObjectMaterial != null) {
                Destroy(occludedObjectMaterial);
            }

            if (bufferMaterial != null) {
                Destroy(bufferMaterial);
            }
        }

        /// <summary>
        /// Runs just before this camera renders and rebuilds both buffers from the current sets.
        /// Once Clear has run, or before Start, the buffers are null and nothing is recorded.
        /// </summary>
        private void OnPreRender()
        {
            if (occluderBuffer == null || occludedObjectBuffer == null) {
                return;
            }

            occluderCamera.targetTexture = this.occluderTexture;
            occluderBuffer.SetRenderTarget(this.occluderTexture);

            occludedObjectCamera.targetTexture = this.occludedObjectTexture;
            occludedObjectBuffer.SetRenderTarget(this.occludedObjectTexture);

            // Empties each buffer before this frame's draws are recorded, so commands from earlier
            // frames do not pile up.
            occluderBuffer.Clear();
            occludedObjectBuffer.Clear();

            foreach (var occludedObject in occludedObjects)
            {
                DrawRenderable(occludedObject, occludedObjectBuffer, occludedObjectMaterial);
            }

            foreach (var occluder in occluders) 
            {
                DrawRenderable(occluder, occluderBuffer, occluderMaterial);
            }
        }

        /// <summary>
        /// Records one DrawRenderer per submesh, using the given material instead of the renderer's
        /// own. For example, a mesh with 3 submeshes gives draws with indices 0, 1 and 2. The
        /// submesh count comes from a MeshFilter or SkinnedMeshRenderer on the same object; with
        /// neither, nothing is drawn.
        /// </summary>
        private void DrawRenderable(OccludeRenderable renderable, CommandBuffer buffer, Material material)
        {
            var meshFilter = renderable.GetRenderer().GetComponent<MeshFilter>();

            if (meshFilter != null) {
                for (var i = 0; i < meshFilter.sharedMesh.subMeshCount; i++) {
                    buffer.DrawRenderer(renderable.GetRenderer(), material, i);
                }
            }

            var skinnedMeshRenderer = renderable.GetRenderer().GetComponent<SkinnedMeshRenderer>();

            if (skinnedMeshRenderer != null) {
                for (var i = 0; i < skinnedMeshRenderer.sharedMesh.subMeshCount; i++) {
                    buffer.DrawRenderer(renderable.GetRenderer(), material, i);
                }
            }
        }

        /// <summary>
        /// Unity calls this after the camera renders. Both offscreen textures are bound under these
        /// property names, and the camera image is blitted through the buffer material into
        /// destination.
        /// </summary>
        private void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            sourceTexture = source;
            destinationTexture = destination;

            bufferMaterial.SetTexture("_OccluderRender", occluderTexture);
            bufferMaterial.SetTexture("_OccludedObjectRender", occludedObjectTexture);

            Graphics.Blit(source, destination, bufferMaterial);
        }

        /// <summary>
        /// Re-queries Camera.allCameras on each enumeration and keeps only the cameras that carry
        /// this component.
        /// </summary>
        private static IEnumerable<OccluderEffect> Gets()
        {
            return Camera
                .allCameras
                .Select(c => c.GetComponent<OccluderEffect>())
                .Where(e => e != null);
        }

        /// <summary>
        /// Registers each renderable on every effect Gets finds at call time, so an effect created
        /// later will not have it. A renderable goes to occluders if it has an Occluder and to
        /// occludedObjects if it has an OccludedObject.
        /// </summary>
        public static void Add(IEnumerable<OccludeRenderable> objs)
        {
            if (objs == null) {
                return;
            }

            foreach (var effect in Gets()) 
            {
                foreach (var renderable in objs) 
                {
                    if (renderable.GetOccluder() != null) 
                    {
                        effect.occluders.Add(renderable);
                    }

                    if (renderable.GetOccludedObject() != null) 
                    {
                        effect.occludedObjects.Add(renderable);
                    }
                }
            }
        }

        /// <summary>
        /// Removes each renderable from both sets without checking which set holds it; removing an
        /// absent item has no effect.
        /// </summary>
        public static void Remove(IEnumerable<OccludeRenderable> objs)
        {
            if (objs == null) {
                return;
            }

            foreach (var effect in Gets()) 
            {
                foreach (var renderable in objs) 
                {
                    effect.occluders.Remove(renderable);
                    effect.occludedObjects.Remove(renderable);
                }
            }
        }
    }
}
