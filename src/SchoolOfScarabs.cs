/*
 * Draws every child BoidBehaviour with a single instanced mesh call per frame. Calculate caches
 * the children and sizes a matching matrix array; Update rebuilds each matrix from its transform
 * and submits all of them.
 */
using UnityEngine;

public class SchoolOfScarabs : MonoBehaviour
{
	public Mesh meshInstanced;
	public Material materialInstanced;
	private BoidBehaviour[] scarabs;
	private Matrix4x4[] matrices;

	private void Awake()
	{
		Calculate();
	}

	public void Calculate()
	{
		// Call again after children are added or removed; until then Update keeps using the old
		// set.
		scarabs = GetComponentsInChildren<BoidBehaviour>();
		matrices = new Matrix4x4[scarabs.GetLength(0)];
	}

	private void Update()
	{
		for (int i = 0; i < scarabs.GetLength(0); i++)
		{
			BoidBehaviour obj = scarabs[i];
			Matrix4x4 matrix4x = default(Matrix4x4);
			matrix4x.SetTRS(obj.transform.position, obj.transform.rotation, obj.transform.localScale);
			matrices[i] = matrix4x;
		}
		Graphics.DrawMeshInstanced(meshInstanced, 0, materialInstanced, matrices, scarabs.GetLength(0));
	}
}
