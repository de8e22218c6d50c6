/*
 * Activates every listed object each time this component is enabled; a null list does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimelineActiveObject : MonoBehaviour
{
	[SerializeField]
	private List<GameObject> objects;

	private void OnEnable()
	{
		if (objects == null)
		{
			return;
		}
		
		objects.ForEach(o => o.SetActive(true));
	}
}
