/*
 * Plain data holders: a voxel contour holds vertex arrays, a region and an area. A voxel mesh
 * holds vertices, triangles and per-triangle areas.
 */
namespace Pathfinding.Voxels {
	public struct VoxelContour {
		public int nverts;
		public int[] verts;
		public int[] rverts;
		public int reg;
		public int area;
	}

	public struct VoxelMesh {
		public Int3[] verts;
		public int[] tris;
		public int[] areas;
	}
}
