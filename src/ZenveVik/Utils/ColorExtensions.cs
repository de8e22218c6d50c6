/*
 * Returns a copy with alpha replaced; the original Color struct is unchanged.
 */
using UnityEngine;

namespace ZenveVik.Utils
{
	public static class ColorExtensions
	{
		public static Color SetAlpha(this Color color, float alpha)
		{
			color.a = alpha;
			return color;
		}
	}
}
