// Stand-in for Unity's UnityEngine.Mesh / BoneWeight / CombineInstance (not the engine): keeps vertex data; bounds are computed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct BoneWeight
    {
        public int boneIndex0 { get; set; } public int boneIndex1 { get; set; } public int boneIndex2 { get; set; } public int boneIndex3 { get; set; }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        int[][] m_Submeshes = { new int[0] };
        public Mesh() { name = ""; }
        public Vector3[] vertices { get => (Vector3[])m_Vertices.Clone(); set { m_Vertices = (Vector3[])(value ?? new Vector3[0]).Clone(); RecalculateBounds(); } }
        public int vertexCount => m_Vertices.Length;
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector2[] uv2 { get; set; } = new Vector2[0];
        public Vector2[] uv3 { get; set; } = new Vector2[0];
        public Vector2[] uv4 { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get { var c = colors; var r = new Color32[c.Length]; for (int i = 0; i < c.Length; i++) r[i] = c[i]; return r; } set { var r = new Color[value.Length]; for (int i = 0; i < value.Length; i++) r[i] = value[i]; colors = r; } }
        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];
        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];
        public int[] triangles { get => GetTriangles(0); set => SetTriangles(value, 0); }
        public int subMeshCount { get => m_Submeshes.Length; set { Array.Resize(ref m_Submeshes, Math.Max(1, value)); for (int i = 0; i < m_Submeshes.Length; i++) m_Submeshes[i] ??= new int[0]; } }
        public Bounds bounds { get; set; }

        public int[] GetTriangles(int submesh) => (int[])m_Submeshes[submesh].Clone();
        /// <summary>
        /// A submesh index past the end grows subMeshCount here, unlike Unity, which reports an
        /// out-of-bounds error and leaves the mesh unchanged.
        /// </summary>
        public void SetTriangles(int[] triangles, int submesh) { if (submesh >= m_Submeshes.Length) subMeshCount = submesh + 1; m_Submeshes[submesh] = (int[])(triangles ?? new int[0]).Clone(); }
        public void SetColors(List<Color32> inColors) => colors32 = inColors.ToArray();
        public void GetColors(List<Color32> l) { l.Clear(); l.AddRange(colors32); }
        public void Clear() => Clear(true);
        /// <summary>
        /// The keepVertexLayout argument is ignored in this stub, unlike Unity, where true keeps
        /// the vertex attribute layout while the data is cleared.
        /// </summary>
        public void Clear(bool keepVertexLayout) { m_Vertices = new Vector3[0]; normals = new Vector3[0]; tangents = new Vector4[0]; uv = uv2 = uv3 = uv4 = new Vector2[0]; colors = new Color[0]; boneWeights = new BoneWeight[0]; m_Submeshes = new[] { new int[0] }; bounds = default; }
        public void MarkDynamic() { }
        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { bounds = default; return; }
            var b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (var v in m_Vertices) b.Encapsulate(v);
            bounds = b;
        }
        public void RecalculateNormals()
        {
            var n = new Vector3[m_Vertices.Length];
            foreach (var sm in m_Submeshes)
                for (int i = 0; i + 2 < sm.Length; i += 3)
                {
                    var f = Vector3.Cross(m_Vertices[sm[i + 1]] - m_Vertices[sm[i]], m_Vertices[sm[i + 2]] - m_Vertices[sm[i]]);
                    n[sm[i]] += f; n[sm[i + 1]] += f; n[sm[i + 2]] += f;
                }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            normals = n;
        }
        internal void CopyFrom(Mesh o)
        {
            m_Vertices = (Vector3[])o.m_Vertices.Clone(); normals = o.normals; tangents = o.tangents; uv = o.uv; uv2 = o.uv2; uv3 = o.uv3; uv4 = o.uv4;
            colors = o.colors; boneWeights = o.boneWeights; bindposes = o.bindposes; bounds = o.bounds;
            m_Submeshes = new int[o.m_Submeshes.Length][]; for (int i = 0; i < m_Submeshes.Length; i++) m_Submeshes[i] = (int[])o.m_Submeshes[i].Clone();
        }
        public void CombineMeshes(CombineInstance[] combine) => CombineMeshes(combine, true, true);
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) => CombineMeshes(combine, mergeSubMeshes, true);
        /// <summary>
        /// Only positions and triangles are merged here; normals, UVs, colors, bone weights and the
        /// other attributes keep their old values, whereas Unity combines them too.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var verts = new List<Vector3>(); var tris = new List<int>(); var subs = new List<int[]>();
            foreach (var ci in combine)
            {
                if (ci.mesh == null) continue;
                int baseIndex = verts.Count;
                foreach (var v in ci.mesh.m_Vertices) verts.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
                var t = ci.mesh.GetTriangles(Math.Min(ci.subMeshIndex, ci.mesh.subMeshCount - 1));
                var shifted = new int[t.Length]; for (int i = 0; i < t.Length; i++) shifted[i] = t[i] + baseIndex;
                if (mergeSubMeshes) tris.AddRange(shifted); else subs.Add(shifted);
            }
            vertices = verts.ToArray();
            if (mergeSubMeshes) m_Submeshes = new[] { tris.ToArray() }; else m_Submeshes = subs.Count > 0 ? subs.ToArray() : new[] { new int[0] };
        }
    }
}
