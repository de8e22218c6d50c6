/*
 * Describes each game state as a set of scenes for a scene-switching loader: which scenes to
 * unload, which to load and which to make active, whether the loading screen hides automatically,
 * and how many frames to wait after loading. Current falls back to mainMenu whenever it is null.
 * The dungeon state also unloads the current battle room's scene, and that check runs each time
 * its unload list is enumerated, not when the state is built.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Config
{
	public static class GameStateConfig
	{
		#region GlobalState

		private static State current;
		/// <summary>
		/// Setting null is allowed; the next read returns mainMenu and stores it.
		/// </summary>
		public static State Current
		{
			get
			{
				if (current == null)
				{
					current = mainMenu;
				}
				return current;
			}

			set { current = value; }
		}

		/// <summary>
		/// Iterator method, so InBattle is checked only when GetUnloadScenes is enumerated; outside
		/// a battle it yields nothing.
		/// </summary>
		private static IEnumerable<string> GetDungeonAdditionalUnloadScenes()
		{
			if (!BattleManager.InBattle())
			{
				yield break;
			}

			yield return BattleManager.room.gameObject.scene.name;
		}

		public static bool InMeta()
		{
			if (Current == meta) return true;
			return false;
		}
		#endregion


		#region Events

		public static State mainMenu = new State(new[] { "MainMenu" }, new[] { "MainMenu" }, "MainMenu", null);
		public static State intro = new State(new[] { "01_Intro" }, new[] { "01_Intro" }, "01_Intro", null);
		/// <summary>
		/// Unloads both ark scenes but reloads only ArkGlobal, and waits 10 frames after loading.
		/// </summary>
		public static State meta = new State(new[] { "ArkUI", "ArkGlobal" }, new[] { "ArkGlobal" }, "ArkGlobal", null, true,10);
		/// <summary>
		/// The only state with extra unload scenes, supplied by GetDungeonAdditionalUnloadScenes.
		/// </summary>
		public static State dungeon = new State(new[] { "Exploration", "DungeonUI", "BattleConfig" }, new[] { "Exploration" }, "Exploration", GetDungeonAdditionalUnloadScenes);
		public static State endingDefeat = new State(new[] { "Ending_Illustration_Szaregon_Victorious" }, new[] { "Ending_Illustration_Szaregon_Victorious" }, "Ending_Illustration_Szaregon_Victorious", null);
		public static State endingVictory = new State(new[] { "Ending_Illustration_Szaregon_Defeated" }, new[] { "Ending_Illustration_Szaregon_Defeated" }, "Ending_Illustration_Szaregon_Defeated", null);
		public static State endingVictoryScaevola = new State(new[] { "Ending_Illustration_Scaevola_Victorious" }, new[] { "Ending_Illustration_Scaevola_Victorious" }, "Ending_Illustration_Scaevola_Victorious", null);
		public static State endingVictoryVidex = new State(new[] { "Ending_Illustration_Videx_Victorious" }, new[] { "Ending_Illustration_Videx_Victorious" }, "Ending_Illustration_Videx_Victorious", null);

		/// <summary>
		/// Fields are set only in the constructor; the arrays are kept by reference, not copied.
		/// </summary>
		public class State
		{
			public State(string[] unloadScenes, string[] loadScenes, string activeScene, Func<IEnumerable<string>> unloadAdditionalScenes, bool automaticalyHideLoading = true, int nbWaitFrameAfterLoading = 0)
			{
				this.unloadScenes = unloadScenes;
				this.loadScenes = loadScenes;
				this.activeScene = activeScene;
				this.unloadAdditionalScenes = unloadAdditionalScenes;
				this.automaticalyHideLoading = automaticalyHideLoading;
				this.nbWaitFrameAfterLoading = nbWaitFrameAfterLoading;
			}

			private string[] unloadScenes;
			private string[] loadScenes;
			private string activeScene;
			private Func<IEnumerable<string>> unloadAdditionalScenes;
			private bool automaticalyHideLoading;
			private int nbWaitFrameAfterLoading;

			/// <summary>
			/// Yields the fixed unload list first, then calls the extra-scenes callback anew on
			/// each enumeration.
			/// </summary>
			public IEnumerable<string> GetUnloadScenes()
			{
				foreach (var scene in unloadScenes)
				{
					yield return scene;
				}

				if (unloadAdditionalScenes != null)
				{
					foreach (var scene in unloadAdditionalScenes())
					{
						yield return scene;
					}
				}
			}

			public IEnumerable<string> GetLoadScenes()
			{
				foreach (var scene in loadScenes)
				{
					yield return scene;
				}
			}

			public string GetActiveScene()
			{
				return activeScene;
			}

			public bool AutomaticallyHideLoadingScreen()
			{
				return automaticalyHideLoading;
			}

			public int GetNbWaitFrameAfterLoading()
			{
				return nbWaitFrameAfterLoading;
			}
		}
		#endregion
	}
}
