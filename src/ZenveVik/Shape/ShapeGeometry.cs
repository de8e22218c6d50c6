/*
 * Mesh buffers for a shape; vertices, colors and both uv arrays are all sized nbVertices.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
	public struct ShapeGeometry
	{
		public Vector3[] vertices;
		public Color[] colors;
		public Vector2[] uvs;
		public Vector2[] uvs2;
		public int[] triangles;

		public ShapeGeometry(int nbVertices, int nbTriangles)
		{
			vertices = new Vector3[nbVertices];
			colors = new Color[nbVertices];
			uvs = new Vector2[nbVertices];
			uvs2 = new Vector2[nbVertices];
			// nbTriangles is an index count; ShapeCircle passes (Smoothness - 2) * 3.
			triangles = new int[nbTriangles];
		}
	}
}
