// Stand-in for Unity's UnityEngine.Camera and its enums (not the engine): keeps its settings and does real screen/world projections; renders nothing.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

    public class Camera : Behaviour
    {
        static readonly List<Camera> s_All = new List<Camera>();
        public Camera() { s_All.Add(this); }

        static IEnumerable<Camera> Live() { s_All.RemoveAll(c => c.m_Destroyed); foreach (var c in s_All) if (c.m_GameObject != null && c.isActiveAndEnabled && !StandIn.Runtime.IsPrefab(c.m_GameObject)) yield return c; }
        public static Camera main { get { foreach (var c in Live()) if (c.CompareTag("MainCamera")) return c; return null; } }
        public static Camera[] allCameras => new List<Camera>(Live()).ToArray();

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public float aspect { get => m_Aspect > 0 ? m_Aspect : (float)pixelWidth / Math.Max(1, pixelHeight); set => m_Aspect = value; }
        float m_Aspect;
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public bool allowHDR { get; set; }
        public bool allowMSAA { get; set; } = true;
        public bool clearStencilAfterLightingPass { get; set; }
        public RenderTexture targetTexture { get; set; }
        public RenderTexture activeTexture => targetTexture;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect { get => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); set => rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        public int pixelWidth => targetTexture != null ? targetTexture.width : (int)(rect.width * Screen.width);
        public int pixelHeight => targetTexture != null ? targetTexture.height : (int)(rect.height * Screen.height);
        /// <summary>
        /// The setter ignores its value, so this matrix always follows the transform; in Unity,
        /// setting it keeps a custom matrix until it is reset.
        /// </summary>
        public Matrix4x4 worldToCameraMatrix { get => Matrix4x4.Scale(new Vector3(1, 1, -1)) * transform.worldToLocalMatrix; set { } }
        public Matrix4x4 projectionMatrix
        {
            get => m_Projection ?? (orthographic ? Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane) : Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane));
            set => m_Projection = value;
        }
        Matrix4x4? m_Projection;

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var v = projectionMatrix * worldToCameraMatrix * new Vector4(p.x, p.y, p.z, 1f);
            var w = v.w != 0 ? v.w : 1f;
            var z = (worldToCameraMatrix.MultiplyPoint(p)).z;
            return new Vector3((v.x / w + 1f) * 0.5f, (v.y / w + 1f) * 0.5f, -z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(pixelRect.x + v.x * pixelWidth, pixelRect.y + v.y * pixelHeight, v.z); }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            var inv = (projectionMatrix * worldToCameraMatrix).inverse;
            var camPos = new Vector3(0, 0, -v.z);
            var clip = projectionMatrix * new Vector4(camPos.x, camPos.y, camPos.z, 1f);
            float w = clip.w != 0 ? clip.w : 1f, ndcZ = clip.z / w;
            return inv.MultiplyPoint(new Vector3(v.x * 2f - 1f, v.y * 2f - 1f, ndcZ));
        }
        public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3((s.x - pixelRect.x) / Math.Max(1, pixelWidth), (s.y - pixelRect.y) / Math.Max(1, pixelHeight), s.z);
        public Ray ViewportPointToRay(Vector3 v)
        {
            var a = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            var b = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane + 1f));
            return new Ray(a, b - a);
        }
        public Ray ScreenPointToRay(Vector3 s) => ViewportPointToRay(ScreenToViewportPoint(s));

        public void CopyFrom(Camera other)
        {
            if (other == null) return;
            fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane; orthographic = other.orthographic;
            orthographicSize = other.orthographicSize; depth = other.depth; cullingMask = other.cullingMask; backgroundColor = other.backgroundColor;
            clearFlags = other.clearFlags; depthTextureMode = other.depthTextureMode; renderingPath = other.renderingPath; allowHDR = other.allowHDR;
            allowMSAA = other.allowMSAA; targetTexture = other.targetTexture; rect = other.rect; m_Aspect = other.m_Aspect;
            transform.position = other.transform.position; transform.rotation = other.transform.rotation;
        }
        /// <summary>
        /// Both replacement-shader calls keep nothing here; Unity stores the shader and tag for
        /// later renders.
        /// </summary>
        public void SetReplacementShader(Shader shader, string replacementTag) { }
        public void ResetReplacementShader() { }

        readonly Dictionary<CameraEvent, List<CommandBuffer>> m_Buffers = new Dictionary<CameraEvent, List<CommandBuffer>>();
        public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer) { if (!m_Buffers.TryGetValue(evt, out var l)) m_Buffers[evt] = l = new List<CommandBuffer>(); l.Add(buffer); }
        public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer) { if (m_Buffers.TryGetValue(evt, out var l)) l.Remove(buffer); }
    }
}
