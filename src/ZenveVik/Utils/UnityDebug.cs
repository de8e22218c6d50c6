/*
 * Builds a text dump of every loaded scene: a Scene line, then each root object and its
 * descendants one per line, indented by one tab per depth level, with the name, the object's own
 * active flag and its world position.
 */
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ZenveVik.Utils
{
	public static class UnityDebug
	{
		public static string GetHierarchy()
		{
			var sb = new StringBuilder();

			for (var i = 0; i < SceneManager.sceneCount; i++)
			{
				var scene = SceneManager.GetSceneAt(i);
				sb.Append("Scene: " + scene.name + "\n");

				foreach (var rootObject in scene.GetRootGameObjects())
					sb.Append(GetGameObjectHierarchy(rootObject, 0));

				sb.Append("\n");
			}

			return sb.ToString();
		}

		private static string GetGameObjectHierarchy(GameObject gameObject, int level)
		{
			var sb = new StringBuilder();

			// A destroyed or missing object contributes an empty string.
			if (gameObject == null)
				return sb.ToString();

			for (var i = 0; i < level; i++)
				sb.Append("\t");
			sb.Append(gameObject.name + " active: " + gameObject.activeSelf + " position: " + gameObject.transform.position + "\n");

			foreach (Transform child in gameObject.transform)
				sb.Append(GetGameObjectHierarchy(child.gameObject, level + 1));

			return sb.ToString();
		}
	}
}
