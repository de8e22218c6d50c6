/*
 * Builds a flat mesh covering a set of grid cells, one unit quad per cell on the XZ plane at y 0.
 * Create sizes every vertex array for the full cell list, fills them cell by cell through
 * PaintArea, then hands them to a new mesh on the MeshFilter. UV coordinates depend on which
 * neighbouring cells are also in the list, so shared edges and outer edges sample different parts
 * of the texture.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public class RoomMeshArea : MonoBehaviour
	{
		private Mesh meshArea;

		/// <summary>
		/// Only areasDrawn is initialized here. areas is set by Create before any PaintArea call.
		/// </summary>
		private List<Vector2> areas, areasDrawn = new List<Vector2>();

		private Vector3[] vertices;
		private int[] triangles;
		private Vector3[] normals;
		private Vector2[] uv;
		private Vector2[] uv2;
		private Color[] colors;


		public void Create(List<Vector2> areas)
		{
			this.areas = areas;

			meshArea = new Mesh();
			GetComponent<MeshFilter>().mesh = meshArea;
			meshArea.name = "Area";
			meshArea.Clear();

			// Four vertices and six triangle indices per cell. Duplicate cells are skipped in
			// PaintArea, so their slots stay zeroed and those extra triangles all reference vertex
			// 0.
			vertices = new Vector3[4 * areas.Count];
			triangles = new int[6 * areas.Count];
			normals = new Vector3[4 * areas.Count];
			uv = new Vector2[4 * areas.Count];
			uv2 = new Vector2[4 * areas.Count];
			colors = new Color[4 * areas.Count];

			foreach (Vector2 area in areas)
			{
				PaintArea(area);
			}

			meshArea.vertices = vertices;
			meshArea.triangles = triangles;
			meshArea.normals = normals;
			// The mesh's first UV channel receives the neighbour-aware coordinates.
			meshArea.uv = uv2;
			meshArea.colors = colors;
			return;
		}

		private void PaintArea(Vector2 area)
		{
			// Slots are indexed by areasDrawn.Count, so skipping a duplicate packs the remaining
			// cells together at the front.
			if (areasDrawn.Contains(area))
			{
				Debug.Log(area + " has already been drawn");
				return;
			}
			// Corner order is (x,z), (x+1,z), (x,z+1), (x+1,z+1). The triangles 0-2-1 and 2-3-1
			// split the quad along the 2-1 diagonal.
			vertices[areasDrawn.Count * 4] = new Vector3(area.x, 0, area.y);
			vertices[areasDrawn.Count * 4 + 1] = new Vector3(area.x + 1, 0, area.y);
			vertices[areasDrawn.Count * 4 + 2] = new Vector3(area.x, 0, area.y + 1);
			vertices[areasDrawn.Count * 4 + 3] = new Vector3(area.x + 1, 0, area.y + 1);

			triangles[areasDrawn.Count * 6] = areasDrawn.Count * 4;
			triangles[areasDrawn.Count * 6 + 1] = areasDrawn.Count * 4 + 2;
			triangles[areasDrawn.Count * 6 + 2] = areasDrawn.Count * 4 + 1;
			triangles[areasDrawn.Count * 6 + 3] = areasDrawn.Count * 4 + 2;
			triangles[areasDrawn.Count * 6 + 4] = areasDrawn.Count * 4 + 3;
			triangles[areasDrawn.Count * 6 + 5] = areasDrawn.Count * 4 + 1;


			normals[areasDrawn.Count * 4] = -Vector3.up;
			normals[areasDrawn.Count * 4 + 1] = -Vector3.up;
			normals[areasDrawn.Count * 4 + 2] = -Vector3.up;
			normals[areasDrawn.Count * 4 + 3] = -Vector3.up;


			uv[areasDrawn.Count * 4] = new Vector2(0, 0); // top left
			uv[areasDrawn.Count * 4 + 1] = new Vector2(1, 0); // top right
			uv[areasDrawn.Count * 4 + 2] = new Vector2(0, 1); // bottom left
			uv[areasDrawn.Count * 4 + 3] = new Vector2(1, 1); // bottom right


			// Each corner starts at its own edge of the texture (0 or 1) and moves to 0.5 on an
			// axis when the neighbour on that side is in areas. Example: cell (2,2) with (1,2)
			// present and (2,1) absent gives a top-left value of (0.5, 0).
			float u = 0.5f;

			Vector2 uv2UpLeft = new Vector2(0, 0);
			if (areas.Contains(area + new Vector2(-1, 0)))
				uv2UpLeft.x = u;
			if (areas.Contains(area + new Vector2(0, -1)))
				uv2UpLeft.y = u;
			uv2[areasDrawn.Count * 4] = uv2UpLeft; // top left

			Vector2 uv2UpRight = new Vector2(1, 0);
			if (areas.Contains(area + new Vector2(1, 0)))
				uv2UpRight.x = u;
			if (areas.Contains(area + new Vector2(0, -1)))
				uv2UpRight.y = u;
			uv2[areasDrawn.Count * 4 + 1] = uv2UpRight; // top right

			Vector2 uv2BottomLeft = new Vector2(0, 1);
			if (areas.Contains(area + new Vector2(-1, 0)))
				uv2BottomLeft.x = u;
			if (areas.Contains(area + new Vector2(0, 1)))
				uv2BottomLeft.y = u;
			uv2[areasDrawn.Count * 4 + 2] = uv2BottomLeft; // bottom left

			Vector2 uv2BottomRight = new Vector2(1, 1);
			if (areas.Contains(area + new Vector2(1, 0)))
				uv2BottomRight.x = u;
			if (areas.Contains(area + new Vector2(0, 1)))
				uv2BottomRight.y = u;
			uv2[areasDrawn.Count * 4 + 3] = uv2BottomRight; // bottom right

			colors[areasDrawn.Count * 4] = Color.white;
			colors[areasDrawn.Count * 4 + 1] = Color.white;
			colors[areasDrawn.Count * 4 + 2] = Color.white;
			colors[areasDrawn.Count * 4 + 3] = Color.white;
			areasDrawn.Add(area);
		}
	}

}
