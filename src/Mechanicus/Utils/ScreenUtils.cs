/*
 * Casts a ray through a screen point from the camera and appends to objsHit each component of type
 * T on every object the ray crosses, farthest hit first, adding those on each hit's parents when
 * inParent is set.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Utils
{
	public sealed class ScreenUtils
	{
		public static void GetObjectsHit<T>(Camera camera, Vector2 pos, bool inParent, ref List<T> objsHit, LayerMask layerMask) where T : class
		{
			if (camera == null || objsHit == null)
				return;

			RaycastHit[] hits = Physics.RaycastAll(camera.ScreenPointToRay(pos), float.MaxValue, layerMask);
			if (hits == null)
				return;

			// Sorts hits by distance, largest first, so the farthest object's components are added
			// first.
			hits = hits.OrderByDescending(h => h.distance).ToArray();

			for (int i = 0; i < hits.GetLength(0); i++)
			{
				GetObject(hits[i].transform.gameObject, inParent, ref objsHit);
			}
		}

		private static void GetObject<T>(GameObject hit, bool inParent, ref List<T> objs) where T : class
		{
			if (hit == null)
				return;

			if (typeof(Component).IsAssignableFrom(typeof(T)))
			{
				objs.AddRange(hit.GetComponents<T>());

				if (!inParent)
					return;

				objs.AddRange(hit.GetComponentsInParent<T>());
			}
			else
			{
				// For a non-Component T, such as an interface, each component is cast and misses
				// are skipped.
				Component[] comps = hit.GetComponents<Component>();
				for (int c = 0; c < comps.Length; c++)
				{
					T obj = comps[c] as T;
					if (obj == null)
						continue;
					else
						objs.Add(obj);
				}

				if (!inParent)
					return;

				Component[] compsP = hit.GetComponentsInParent<Component>();
				for (int c = 0; c < compsP.Length; c++)
				{
					T obj = compsP[c] as T;
					if (obj == null)
						continue;
					else
						objs.Add(obj);
				}
			}
		}
	}

}
