/*
 * Tracks the dungeon awake value and maps it to levels in steps of 5, from LEVEL_0 below 5 to
 * LEVEL_7 at 35 or more; 35 is also the highest value IncreaseAwakeValue allows.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
	public class DungeonAwakeGauge
	{
		[SerializeField]
		int awakeValue;

		const int LEVEL_1 = 5;
		const int LEVEL_2 = 10;
		const int LEVEL_3 = 15;
		const int LEVEL_4 = 20;
		const int LEVEL_5 = 25;
		const int LEVEL_6 = 30;
		const int LEVEL_7 = 35;

		public int GetMaxAwakeValue()
		{
			return LEVEL_7;
		}

		public AWAKE_LEVEL GetCurrentAlarmLevel()
		{
			return GetAlarmLevel(awakeValue);
		}
		
		public IEnumerable<AWAKE_LEVEL> GetAlarmLevelsToCurrent()
		{
			for (int i = 0; i <= (int)GetCurrentAlarmLevel(); i++)
				yield return (AWAKE_LEVEL)i;
		}

		public int GetAwakeValue()
		{
			return awakeValue;
		}

		public float GetNormalizedAwakeValue()
		{
			float alarmDeltaValue = (1.0f / (float)LEVEL_1);	// alarm value to reach the next level delta
			// Progress within the current 5-point step: a value of 12 gives 12 % 5 = 2, times 0.2,
			// so 0.4; a value exactly on a step, such as 10, gives 0.
			float value = (awakeValue % 5) * alarmDeltaValue;	// the alarm decimal part value between 0 and 1
			return value;
		}

		public void SetAwakeValue(int value)
		{
			// Stores the value as given, without clamping it to 0..35.
			awakeValue = value;
		}

		public void IncreaseAwakeValue(int value)
		{
			awakeValue = Mathf.Clamp(awakeValue + value, 0, this.GetMaxAwakeValue());
		}

		public void DecreaseAwakeValue(int value)
		{
			// Clamped between 0 and the current value, so a negative argument leaves the value
			// unchanged instead of raising it.
			awakeValue = Mathf.Clamp(awakeValue - value, 0, awakeValue);
		}

		AWAKE_LEVEL GetAlarmLevel(int value)
		{
			// Checks from the highest threshold down, so a value of 17 first passes the 15 test
			// and returns LEVEL_3.
			if (value >= LEVEL_7)
				return AWAKE_LEVEL.LEVEL_7;
			else if (value >= LEVEL_6)
				return AWAKE_LEVEL.LEVEL_6;
			else if (value >= LEVEL_5)
				return AWAKE_LEVEL.LEVEL_5;
			else if (value >= LEVEL_4)
				return AWAKE_LEVEL.LEVEL_4;
			else if (value >= LEVEL_3)
				return AWAKE_LEVEL.LEVEL_3;
			else if (value >= LEVEL_2)
				return AWAKE_LEVEL.LEVEL_2;
			else if (value >= LEVEL_1)
				return AWAKE_LEVEL.LEVEL_1;
			else
				return AWAKE_LEVEL.LEVEL_0;
		}

		int GetAwakeValue(AWAKE_LEVEL level)
		{
			switch (level)
			{
				case AWAKE_LEVEL.LEVEL_0:	return 0;
				case AWAKE_LEVEL.LEVEL_1:	return LEVEL_1;
				case AWAKE_LEVEL.LEVEL_2:	return LEVEL_2;
				case AWAKE_LEVEL.LEVEL_3:	return LEVEL_3;
				case AWAKE_LEVEL.LEVEL_4:	return LEVEL_4;
				case AWAKE_LEVEL.LEVEL_5:	return LEVEL_5;
				case AWAKE_LEVEL.LEVEL_6:	return LEVEL_6;
				case AWAKE_LEVEL.LEVEL_7:	return LEVEL_7;
				default:					return 0;
			}
		}
		public bool HasReachedLevel (AWAKE_LEVEL level)
		{
			var wantedLevel = GetAwakeValue(level);
			return awakeValue >= wantedLevel;
		}
	}
}
