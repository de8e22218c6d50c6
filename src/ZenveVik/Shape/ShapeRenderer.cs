/*
 * Draws a Shape into this GameObject's mesh by subscribing RenderShape to it, so the mesh is
 * rewritten whenever the shape's geometry changes; the stored subscription lets a new shape
 * replace the old one.
 */
using System;
using UnityEngine;

namespace ZenveVik.Shape
{
	[RequireComponent(typeof(MeshFilter))]
	[RequireComponent(typeof(MeshRenderer))]
	public abstract class ShapeRenderer<T> : MonoBehaviour, IShapeRenderer where T: Shape
	{
		public MeshFilter MeshFilter { get; private set; }
		public MeshRenderer MeshRenderer { get; private set; }

		private IDisposable unsubscriber = null;

		public T shape;
		public bool autoCreateShape;
		public Material material;
		protected abstract void AutoCreateShape();

		public Color color = Color.white;

		private void Awake()
		{
			MeshFilter = GetComponent<MeshFilter>();
			MeshRenderer = GetComponent<MeshRenderer>();

			if (autoCreateShape)
				AutoCreateShape();

			if (material != null)
				MeshRenderer.material = material;

			// Reading MeshRenderer.material gives this renderer its own material instance, so the
			// color does not change the shared asset.
			if (MeshRenderer.material != null)
				MeshRenderer.material.color = color;
		}

		private void AddListener(T shape)
		{
			if (unsubscriber != null)
				unsubscriber.Dispose();

			// Shape.AddListener calls RenderShape right away, so the mesh is built before
			// this.shape is updated.
			shape.AddListener(RenderShape, out unsubscriber);

			this.shape = shape;
		}

		private void RenderShape(ShapeGeometry geometry)
		{
			// Clearing first lets the new vertex count differ from the old triangle indices
			// without Unity rejecting the assignment.
			MeshFilter.mesh.Clear();

			MeshFilter.mesh.vertices	= geometry.vertices;
			MeshFilter.mesh.triangles	= geometry.triangles;
			MeshFilter.mesh.uv			= geometry.uvs;
			MeshFilter.mesh.uv2			= geometry.uvs2;

			MeshFilter.mesh.RecalculateNormals();
			MeshFilter.mesh.RecalculateBounds();
		}

		~ShapeRenderer()
		{
			unsubscriber?.Dispose();
		}

		public MeshFilter GetMeshFilter()
		{
			return MeshFilter;
		}

		public MeshRenderer GetMeshRenderer()
		{
			return MeshRenderer;
		}

		public GameObject GetGameObject()
		{
			return this.gameObject;
		}

		public void CreateShape(IShape data)
		{
			shape = ShapeFactory.Create(data) as T;			

			AddListener(shape);
		}
	}
}
