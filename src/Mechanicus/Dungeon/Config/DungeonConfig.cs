/*
 * Grid helpers for dungeon rooms: four directions, the opposite of a direction, and stepping a 2D
 * room coordinate by one cell, with TOP as +y and RIGHT as +x. It also holds table layout
 * constants and awake levels per difficulty.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Config
{
	public static class DungeonConfig
	{
		public enum POSITION { TOP, RIGHT, BOTTOM, LEFT }

		public const float TABLE_RADIUS = 8.5f;

		public const int AWAKE_LEVEL_DIFFICULTY_0 = 0;
		public const int AWAKE_LEVEL_DIFFICULTY_1 = 2;
		public const int AWAKE_LEVEL_DIFFICULTY_2 = 4;

		/// <summary>
		/// Every named value has its opposite; only a value cast from an undefined integer reaches
		/// the LEFT fallback.
		/// </summary>
		public static POSITION Invert(POSITION position)
		{
			switch (position)
			{
				case POSITION.BOTTOM:
					return POSITION.TOP;
				case POSITION.TOP:
					return POSITION.BOTTOM;
				case POSITION.LEFT:
					return POSITION.RIGHT;
				case POSITION.RIGHT:
					return POSITION.LEFT;
			}
			return POSITION.LEFT;
		}

		/// <summary>
		/// The Vector2 is passed by value, so only the returned copy moves: (2,3) with LEFT gives
		/// (1,3). An undefined direction returns it unchanged.
		/// </summary>
		public static Vector2 Add(Vector2 position, POSITION direction)
		{
			switch (direction)
			{
				case POSITION.BOTTOM:
					position.y -= 1;
					break;
				case POSITION.TOP:
					position.y += 1;
					break;
				case POSITION.LEFT:
					position.x -= 1;
					break;
				case POSITION.RIGHT:
					position.x += 1;
					break;
			}
			return position;
		}

		public static Vector3 tableOffset = new Vector3(-1, 0, 1);
	}
}
