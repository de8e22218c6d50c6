// Stand-in for TextMesh Pro's TMPro text components (not the library): TMP_Text, TextMeshProUGUI, TextMeshPro hold
// their text, colour and style and draw nothing; textInfo lays the text out as one quad (four vertices) per character.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    [Flags]
    public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16, SmallCaps = 32 }

    [Flags]
    public enum TMP_VertexDataUpdateFlags { None = 0, Vertices = 1, Uv0 = 2, Uv2 = 4, Uv4 = 8, Colors32 = 16, All = 255 }

    public struct TMP_CharacterInfo
    {
        public char character;
        public bool isVisible;
        public int materialReferenceIndex;
        public int vertexIndex;
    }

    public struct TMP_MeshInfo
    {
        public Color32[] colors32;
    }

    /// <summary>The laid-out text: a character entry per character of the text, and one mesh holding four vertex colours per character.</summary>
    public class TMP_TextInfo
    {
        public int characterCount;
        public TMP_CharacterInfo[] characterInfo = new TMP_CharacterInfo[0];
        public TMP_MeshInfo[] meshInfo = { new TMP_MeshInfo { colors32 = new Color32[0] } };
    }

    public abstract class TMP_Text : Graphic
    {
        [SerializeField] protected string m_text = "";
        [SerializeField] protected FontStyles m_fontStyle;
        TMP_TextInfo m_textInfo;
        string m_laidOut;

        public virtual string text { get => m_text; set => m_text = value ?? ""; }

        public FontStyles fontStyle { get => m_fontStyle; set => m_fontStyle = value; }

        /// <summary>The colour's alpha.</summary>
        public float alpha
        {
            get => color.a;
            set { var c = color; c.a = value; color = c; }
        }

        /// <summary>Laid out again whenever the text changed since it was last read.</summary>
        public TMP_TextInfo textInfo
        {
            get
            {
                if (m_textInfo == null || m_laidOut != m_text) LayOut();
                return m_textInfo;
            }
        }

        void LayOut()
        {
            m_laidOut = m_text;
            int n = m_text.Length;
            var info = new TMP_TextInfo { characterCount = n, characterInfo = new TMP_CharacterInfo[n] };
            Color32 tint = color;
            var colors = new Color32[n * 4];
            for (int i = 0; i < colors.Length; i++) colors[i] = tint;
            info.meshInfo[0].colors32 = colors;
            for (int i = 0; i < n; i++)
                info.characterInfo[i] = new TMP_CharacterInfo { character = m_text[i], isVisible = !char.IsWhiteSpace(m_text[i]), vertexIndex = i * 4 };
            m_textInfo = info;
        }

        /// <summary>Would push the changed mesh data to the renderer; nothing is drawn.</summary>
        public void UpdateVertexData(TMP_VertexDataUpdateFlags flags) { }
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TextMeshPro : TMP_Text { }
}
