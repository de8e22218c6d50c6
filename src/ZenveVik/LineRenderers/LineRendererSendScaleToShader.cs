/*
 * Each frame, writes the object's world z scale into a named float on every line renderer
 * material.
 */
using UnityEngine;

namespace ZenveVik.LineRenderers
{
	[ExecuteInEditMode, RequireComponent(typeof(LineRenderer))]
	public class LineRendererSendScaleToShader : MonoBehaviour
	{
		public string shaderPropertyName;

		Material[] materials;


		void Awake()
		{
			if (Application.isPlaying)
			{
				materials = GetComponent<LineRenderer>().materials;
			} else
			{
				// In the editor, the shared materials are written, so the change reaches the
				// material assets themselves.
				materials = GetComponent<LineRenderer>().sharedMaterials;
			}
		}

		// Update is called once per frame
		void Update()
		{
			foreach (Material mat in materials)
			{
				mat.SetFloat(shaderPropertyName, transform.lossyScale.z);
			}

		}
	}
}
