// Stand-in for Unity's UnityEngine.Rendering (not the engine): CommandBuffer records nothing but its name; enums used by callers.
using System;

namespace UnityEngine.Rendering
{
    public enum CameraEvent { BeforeDepthTexture = 0, AfterDepthTexture = 1, BeforeDepthNormalsTexture = 2, AfterDepthNormalsTexture = 3, BeforeGBuffer = 4, AfterGBuffer = 5, BeforeLighting = 6, AfterLighting = 7, BeforeFinalPass = 8, AfterFinalPass = 9, BeforeForwardOpaque = 10, AfterForwardOpaque = 11, BeforeImageEffectsOpaque = 12, AfterImageEffectsOpaque = 13, BeforeSkybox = 14, AfterSkybox = 15, BeforeForwardAlpha = 16, AfterForwardAlpha = 17, BeforeImageEffects = 18, AfterImageEffects = 19, AfterEverything = 20, BeforeReflections = 21, AfterReflections = 22, BeforeHaloAndLensFlares = 23, AfterHaloAndLensFlares = 24 }
    public enum BuiltinRenderTextureType { PropertyName = -4, BufferPtr = -3, RenderTexture = -2, BindableTexture = -1, None = 0, CurrentActive = 1, CameraTarget = 2, Depth = 3, DepthNormals = 4, ResolvedDepth = 5, PrepassNormalsSpec = 7, PrepassLight = 8, PrepassLightSpec = 9, GBuffer0 = 10, GBuffer1 = 11, GBuffer2 = 12, GBuffer3 = 13, Reflections = 14, MotionVectors = 15 }
    public enum GraphicsDeviceType { OpenGL2 = 0, Direct3D9 = 1, Direct3D11 = 2, PlayStation3 = 3, Null = 4, OpenGLES2 = 8, OpenGLES3 = 11, PlayStationVita = 12, PlayStation4 = 13, XboxOne = 14, Metal = 16, OpenGLCore = 17, Direct3D12 = 18, Vulkan = 21, Switch = 22 }

    public struct RenderTargetIdentifier
    {
        internal int m_Id; internal Texture m_Tex; internal BuiltinRenderTextureType m_Type;
        /// <summary>
        /// Every texture, null included, is marked RenderTexture here, while Unity marks null as
        /// None and a texture that is not a RenderTexture as BindableTexture.
        /// </summary>
        public RenderTargetIdentifier(Texture tex) { m_Tex = tex; m_Id = 0; m_Type = BuiltinRenderTextureType.RenderTexture; }
        public static implicit operator RenderTargetIdentifier(Texture tex) => new RenderTargetIdentifier(tex);
    }

    public class CommandBuffer : IDisposable
    {
        public string name { get; set; }
        public CommandBuffer() { }
        public void Clear() { }
        public void Dispose() { }
        public void Release() { }
        public void SetRenderTarget(RenderTargetIdentifier rt) { }
        public void DrawRenderer(Renderer renderer, Material material, int submeshIndex) { }
    }
}
