/*
 * Makes this camera render all objects with the given shader each time it is enabled.
 */
using UnityEngine;

namespace ZenveVik.Utils
{
	[RequireComponent(typeof(Camera))]
	public class ReplacementShader : MonoBehaviour
	{
		public Shader remplacementShader;

		private void OnEnable()
		{
			GetComponent<Camera>().SetReplacementShader(remplacementShader, string.Empty);
		}
	}
}
