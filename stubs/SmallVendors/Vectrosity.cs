// Stand-in for Vectrosity's Vectrosity.VectorLine (not the library): a line object with a RectTransform
// that keeps its points, width, colours and material; Draw3D draws nothing.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public class VectorLine
    {
        private static Camera camera3D;

        private readonly GameObject lineObject;
        private List<Color32> colors = new List<Color32>();

        public List<Vector3> points3;
        public float lineWidth;
        public float textureScale;
        public Material material;
        public bool active = true;

        public VectorLine(string name, List<Vector3> points, float width)
        {
            lineObject = new GameObject(name, typeof(RectTransform));
            points3 = points;
            lineWidth = width;
        }

        public RectTransform rectTransform { get { return (RectTransform)lineObject.transform; } }

        public static void SetCamera3D(Camera camera)
        {
            camera3D = camera;
        }

        public void AddNormals() { }

        public void Draw3D() { }

        public void SetColors(List<Color32> lineColors)
        {
            colors = new List<Color32>(lineColors);
        }
    }
}
