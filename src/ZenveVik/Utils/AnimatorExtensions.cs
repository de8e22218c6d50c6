using UnityEngine;

namespace ZenveVik.Utils
{
	/// <summary>
	/// Returns true only when the animator has a parameter with exactly this name, case-sensitive.
	/// </summary>
	public static class AnimatorExtensions
	{
		public static bool HasParameter(this Animator animator, string name)
		{
			foreach (var parameter in animator.parameters)
				if (parameter.name == name)
					return true;

			return false;
		}
	}
}
