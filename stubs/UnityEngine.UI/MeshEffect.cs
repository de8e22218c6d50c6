// Stand-in for Unity's UnityEngine.UI mesh modifiers (not the engine): BaseMeshEffect and VertexHelper;
// VertexHelper keeps a list of vertices that a mesh effect reads and rewrites.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class VertexHelper
    {
        readonly List<UIVertex> m_Vertices = new List<UIVertex>();

        public int currentVertCount => m_Vertices.Count;


        public void PopulateUIVertex(ref UIVertex vertex, int i) => vertex = m_Vertices[i];

        public void SetUIVertex(UIVertex vertex, int i) => m_Vertices[i] = vertex;
    }

    /// <summary>A component that edits its graphic's mesh when the mesh is built.</summary>
    public abstract class BaseMeshEffect : UIBehaviour
    {
        protected BaseMeshEffect() { }

        public abstract void ModifyMesh(VertexHelper vh);
    }
}
