/*
 * Plays the end-of-mission stats. Every counter is first zeroed without animation, and four
 * counters start at once. The rest follow one by one, half a second apart, and the sequence ends
 * with the battle time typed out as text.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechEndMissionStatsDispatcher : MonoBehaviour
	{
		public IEnumerator Populate(StatsContainer stats)
		{
	        clicks.Initialize(0, tween: false);
	        steps.Initialize(0, tween: false);
	        attacks.Initialize(0, tween: false);
	        damages.Initialize(0, tween: false);
	        deaths.Initialize(0, tween: false);
	        pvLost.Initialize(0, tween: false);
	        playedTurns.Initialize(0, tween: false);
	        discoveredRooms.Initialize(0, tween: false);
	        this.gameObject.SafePlayOneShotAttached("event:/UI/UI_MissionRewards/M_UI_MissionR_Stats");
			clicks.Initialize(stats.clicks);
			steps.Initialize(Mathf.RoundToInt(stats.steps));
			discoveredRooms.Initialize(stats.discoveredRooms);
			playedTurns.Initialize(stats.playedTurns);

			// Attacks count up only when there was some battle time; otherwise the sequence is
			// half a second shorter.
			if (stats.battleTime > 0)
			{
				yield return new WaitForSeconds(0.5f);
				attacks.Initialize(stats.attacks);
			}
			yield return new WaitForSeconds(0.5f);
			damages.Initialize(stats.damages);
			yield return new WaitForSeconds(0.5f);
			pvLost.Initialize(stats.pvLost);

			yield return new WaitForSeconds(0.5f);
			deaths.Initialize(stats.deaths);
			yield return new WaitForSeconds(0.5f);
			// Only the hour component is shown, so whole days drop out; 3725.5 seconds gives
			// 01h:02m:05s:500ms.
			var t = TimeSpan.FromSeconds(stats.battleTime);
			battleTime.Launch($"{t.Hours:D2}h:{t.Minutes:D2}m:{t.Seconds:D2}s:{t.Milliseconds:D3}ms");
		}

		public UIArkMechEndMissionStat clicks;
		public UIArkMechProgressiveTextMeshPro battleTime;
		public UIArkMechEndMissionStat steps;
		public UIArkMechEndMissionStat attacks;
		public UIArkMechEndMissionStat damages;
		public UIArkMechEndMissionStat deaths;
		public UIArkMechEndMissionStat pvLost;
		public UIArkMechEndMissionStat playedTurns;
		public UIArkMechEndMissionStat discoveredRooms;
	}
}
