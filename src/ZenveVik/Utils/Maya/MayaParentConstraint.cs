/*
 * Copies a parent object's world position and rotation onto this one late each frame, including in
 * edit mode.
 */
using UnityEngine;

namespace ZenveVik.Utils.Maya
{
	[ExecuteInEditMode]
	public class MayaParentConstraint : MonoBehaviour
	{
		public GameObject parent;


		void LateUpdate()
		{
			if(parent == null)
			{
				return;
			}

			transform.position = parent.transform.position;
			transform.rotation = parent.transform.rotation;
		}
	}
}
