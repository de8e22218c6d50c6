/*
 * Keeps the object this is attached to alive across scene loads.
 */
using UnityEngine;

namespace ZenveVik.Utils
{
	public class DontDestroyOnLoad : MonoBehaviour
	{
		private void Awake()
		{
			DontDestroyOnLoad(gameObject);
		}
	}
}
