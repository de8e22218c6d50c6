// Stand-in for Unity's UnityEngine.Renderer / MeshRenderer / SkinnedMeshRenderer / SpriteRenderer / MeshFilter / LineRenderer / TrailRenderer (not the engine): keep materials and settings; draw nothing.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_Shared = new Material[0];
        bool m_Instanced;
        MaterialPropertyBlock m_Block;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Gives a box centred on the transform and sized by its lossy scale, while Unity computes
        /// renderer bounds from the drawn geometry.
        /// </summary>
        public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);

        public Material sharedMaterial { get => m_Shared.Length > 0 ? m_Shared[0] : null; set { if (m_Shared.Length == 0) m_Shared = new Material[1]; m_Shared[0] = value; } }
        public Material[] sharedMaterials { get => (Material[])m_Shared.Clone(); set => m_Shared = value != null ? (Material[])value.Clone() : new Material[0]; }
        void Instance()
        {
            if (m_Instanced) return;
            m_Instanced = true;
            // A renderer whose material the scene would have set gets the default material's instance.
            if (m_Shared.Length == 0) m_Shared = new[] { new Material((Shader)null) { name = "Default-Material" } };
            for (int i = 0; i < m_Shared.Length; i++)
                if (m_Shared[i] != null) m_Shared[i] = new Material(m_Shared[i]) { name = m_Shared[i].name + " (Instance)" };
        }
        public Material material
        {
            get { Instance(); return sharedMaterial; }
            set { sharedMaterial = value; m_Instanced = true; }
        }
        public Material[] materials
        {
            get { Instance(); return sharedMaterials; }
            set { sharedMaterials = value; m_Instanced = true; }
        }
        public void SetPropertyBlock(MaterialPropertyBlock properties) => m_Block = properties;
    }

    public class MeshRenderer : Renderer
    {
        public override Bounds bounds
        {
            get
            {
                var mf = GetComponent<MeshFilter>();
                if (mf == null || mf.sharedMesh == null) return base.bounds;
                var lb = mf.sharedMesh.bounds; var b = new Bounds(transform.TransformPoint(lb.center), Vector3.zero);
                var e = lb.extents;
                for (int i = 0; i < 8; i++) b.Encapsulate(transform.TransformPoint(lb.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
                return b;
            }
        }
    }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh; bool m_Instanced;
        public Mesh sharedMesh { get => m_Mesh; set { m_Mesh = value; m_Instanced = false; } }
        public Mesh mesh
        {
            get { if (!m_Instanced && m_Mesh != null) { var c = new Mesh { name = m_Mesh.name + " Instance" }; c.CopyFrom(m_Mesh); m_Mesh = c; m_Instanced = true; } else if (m_Mesh == null) { m_Mesh = new Mesh(); m_Instanced = true; } return m_Mesh; }
            set { m_Mesh = value; m_Instanced = true; }
        }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[0];
        public int positionCount { get => m_Positions.Length; set => Array.Resize(ref m_Positions, Math.Max(0, value)); }
        public float widthMultiplier { get; set; } = 1f;
        public void SetPosition(int index, Vector3 position) => m_Positions[index] = position;
        public int GetPositions(Vector3[] positions) { var n = Math.Min(positions.Length, m_Positions.Length); Array.Copy(m_Positions, positions, n); return n; }
    }

    public sealed class TrailRenderer : Renderer
    {
        /// <summary>
        /// Nothing adds points here, so Clear empties a list that is already empty, while Unity's
        /// trail gathers points as its transform moves.
        /// </summary>
        readonly List<Vector3> m_Points = new List<Vector3>();
        public void Clear() => m_Points.Clear();
    }
}
