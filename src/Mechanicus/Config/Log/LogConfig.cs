/*
 * Registers only the SAVE and SOUND tags, while ActiveLogs returns false.
 */
using ZenveVik.Log;
using UnityEngine;

namespace Mechanicus.Config.Log
{
	public class LogConfig : ZenveVik.Log.LogConfig
	{
		protected override void SetupTags()
		{
			AddTag(LogTag.SAVE);
			AddTag(LogTag.SOUND);
		}

		protected override bool ActiveLogs()
		{
			return false;
		}
	}
}
