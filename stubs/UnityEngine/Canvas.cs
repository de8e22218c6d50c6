// Stand-in for Unity's UnityEngine.Canvas / CanvasGroup / CanvasRenderer / RectTransformUtility / Font / RenderMode (not the engine): UI containers that keep their values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }
    [Flags] public enum AdditionalCanvasShaderChannels { None = 0, TexCoord1 = 1, TexCoord2 = 2, TexCoord3 = 4, Normal = 8, Tangent = 16 }

    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
        public static event WillRenderCanvases willRenderCanvases;
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool pixelPerfect { get; set; }
        public bool overridePixelPerfect { get; set; }
        public int targetDisplay { get; set; }
        public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }
        public bool isRootCanvas { get { var p = transform.parent; return p == null || p.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas { get { Canvas r = this; for (var t = transform.parent; t != null; t = t.parent) { var c = t.GetComponent<Canvas>(); if (c != null) r = c; } return r; } }
        public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
        public float renderOrder => sortingOrder;
        public static void ForceUpdateCanvases() { willRenderCanvases?.Invoke(); }
        public static Material GetDefaultCanvasMaterial() => new Material((Shader)Shader.Find("UI/Default"));
        public static Material GetETC1SupportedCanvasMaterial() => GetDefaultCanvasMaterial();
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) => blocksRaycasts;
    }

    public sealed class CanvasRenderer : Component
    {
        Color m_Color = Color.white;
        float m_Alpha = 1f;
        readonly List<Material> m_Materials = new List<Material>();
        public bool cull { get; set; }
        public bool cullTransparentMesh { get; set; }
        public bool hasPopInstruction { get; set; }
        public int materialCount { get => m_Materials.Count; set { while (m_Materials.Count < value) m_Materials.Add(null); if (m_Materials.Count > value) m_Materials.RemoveRange(value, m_Materials.Count - value); } }
        public int popMaterialCount { get; set; }
        public int absoluteDepth => 0;
        public bool hasMoved => false;
        public void SetColor(Color color) => m_Color = color;
        public Color GetColor() => m_Color;
        public void SetAlpha(float alpha) => m_Alpha = alpha;
        public float GetAlpha() => m_Alpha;
        public float GetInheritedAlpha() { var a = m_Alpha; foreach (var g in GetComponentsInParent<CanvasGroup>()) a *= g.alpha; return a; }
        public void SetMaterial(Material material, int index) { materialCount = Math.Max(materialCount, index + 1); m_Materials[index] = material; }
        public void SetMaterial(Material material, Texture texture) => SetMaterial(material, 0);
        public Material GetMaterial() => m_Materials.Count > 0 ? m_Materials[0] : null;
        public Material GetMaterial(int index) => index < m_Materials.Count ? m_Materials[index] : null;
        public void SetTexture(Texture texture) { }
        public void SetAlphaTexture(Texture texture) { }
        public void SetMesh(Mesh mesh) { }
        public void Clear() { m_Materials.Clear(); }
        public void EnableRectClipping(Rect rect) { }
        public void DisableRectClipping() { }
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = rect.InverseTransformPoint(ScreenToWorld(screenPoint, cam, rect));
            return true;
        }
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = ScreenToWorld(screenPoint, cam, rect);
            return true;
        }
        static Vector3 ScreenToWorld(Vector2 sp, Camera cam, RectTransform rect)
        {
            if (cam == null) return new Vector3(sp.x, sp.y, rect.position.z);
            var ray = cam.ScreenPointToRay(sp);
            var plane = new Plane(rect.rotation * Vector3.back, rect.position);
            return plane.Raycast(ray, out var d) ? ray.GetPoint(d) : (Vector3)sp;
        }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) => RectangleContainsScreenPoint(rect, screenPoint, null);
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out var lp);
            return rect.rect.Contains(lp);
        }
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => cam == null ? (Vector2)worldPoint : (Vector2)cam.WorldToScreenPoint(worldPoint);
        public static Ray ScreenPointToRay(Camera cam, Vector2 screenPos) => cam != null ? cam.ScreenPointToRay(screenPos) : new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
        public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas) => point;
        public static Rect PixelAdjustRect(RectTransform rectTransform, Canvas canvas) => rectTransform.rect;
        public static Bounds CalculateRelativeRectTransformBounds(Transform root, Transform child)
        {
            var corners = new Vector3[4];
            var b = new Bounds(root.InverseTransformPoint(child.position), Vector3.zero);
            foreach (var rt in child.GetComponentsInChildren<RectTransform>())
            { rt.GetWorldCorners(corners); foreach (var c in corners) b.Encapsulate(root.InverseTransformPoint(c)); }
            return b;
        }
        public static Bounds CalculateRelativeRectTransformBounds(Transform trans) => CalculateRelativeRectTransformBounds(trans, trans);
        public static void FlipLayoutOnAxis(RectTransform rect, int axis, bool keepPositioning, bool recursive) { }
        public static void FlipLayoutAxes(RectTransform rect, bool keepPositioning, bool recursive) { }
    }

    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public struct CharacterInfo { public int index; public int advance; public int size; public FontStyle style; public int glyphWidth; public int glyphHeight; public int minX, maxX, minY, maxY; }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        public string[] fontNames { get; set; } = new string[0];
        public bool dynamic => true;
        public int fontSize { get; set; } = 14;
        public int lineHeight => fontSize;
        public int ascent => fontSize;
        public CharacterInfo[] characterInfo { get; set; } = new CharacterInfo[0];
        public static event Action<Font> textureRebuilt;
        public bool HasCharacter(char c) => true;
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info) { info = new CharacterInfo { index = ch, advance = fontSize / 2, size = fontSize, glyphWidth = fontSize / 2, glyphHeight = fontSize }; return true; }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { var r = GetCharacterInfo(ch, out info); info.size = size; info.advance = size / 2; return r; }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style) => GetCharacterInfo(ch, out info, size);
        public static Font CreateDynamicFontFromOSFont(string fontname, int size) => new Font(fontname) { fontSize = size };
        public static Font CreateDynamicFontFromOSFont(string[] fontnames, int size) => new Font(fontnames.Length > 0 ? fontnames[0] : "") { fontSize = size };
        public static string[] GetOSInstalledFontNames() => new string[0];
        public static int GetMaxVertsForString(string str) => str.Length * 4 + 4;
    }
}
