/*
 * Owns the FMOD event instances for ambiance and music, and picks which one plays. Initialize
 * builds every instance from an event path. The Start and Stop methods then switch between them:
 * one ambiance at a time through currentAmbiance, exploration and preparation tracks in a
 * rotation, and battle music chosen by room. The rotation counters are static, so the order
 * carries over when a new library object is created. The exploration flag is per instance. Any
 * method called before Initialize meets null instances and throws, except StopAmbiance and
 * StartCtanLiftFalling, which guard the ambiance fields they use.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999)]
	public class SoundLibrary : ZenveVik.AssetLibrary.AssetLibrary
	{
		/// <summary>
		/// Null until the first StartAmbiance call. It keeps the last chosen track even after
		/// StopAmbiance.
		/// </summary>
		public FmodEventInstance currentAmbiance;
		
		private FmodEventInstance ambAgrolekh;
		private FmodEventInstance ambdeBase;
		private FmodEventInstance ambMelhob;
		private FmodEventInstance ambNetfusk;
		private FmodEventInstance ambUbjao;
		private FmodEventInstance ambSzaregonAvecCthan;
		private FmodEventInstance ambSzaregonSansCthan;
		private FmodEventInstance ambCtanLiftFalling;
		public FmodEventInstance sfxChangeAwakeningLevel;
	
		public FmodEventInstance M_Amb_EnterNoosphere;
		public FmodEventInstance noosphereSnapshot;
		
		public FmodEventInstance M_Music_Boss_01_03;
		public FmodEventInstance M_Music_Boss_02_04_06;
		
		private FmodEventInstance M_Music_Explo_1;
		private FmodEventInstance M_Music_Explo_2;
		private FmodEventInstance M_Music_Explo_3;
		private FmodEventInstance M_Music_Explo_4;
		/// <summary>
		/// Cycles 0 to 3 and picks the next exploration track in StartExploMusic.
		/// </summary>
		private static int preparationMusicExploIndex = 0;
		
		private FmodEventInstance M_Music_Preparation_Fight_1;
		private FmodEventInstance M_Music_Preparation_Fight_2;

		/// <summary>
		/// Alternates between 0 and 1 in StartMusicPreparationFight.
		/// </summary>
		private static int preparationMusicFightIndex = 0;
		
		/// <summary>
		/// Set only by StartExploMusic and cleared by StopExploMusic. While set, further
		/// StartExploMusic calls do nothing.
		/// </summary>
		private bool exploMusicStarted = false;
		
		public FmodEventInstance M_Music_Fight_1;
		public FmodEventInstance M_Music_Fight_2;
		public FmodEventInstance M_Music_Fight_3;
		public FmodEventInstance M_Music_Fight_4;
		public FmodEventInstance M_Music_Fight_5;
		public FmodEventInstance M_Music_Fight_6;
		public FmodEventInstance M_Music_Fight_7;
		public FmodEventInstance M_Music_Fight_8;

		/// <summary>
		/// Cycles 0 to 7 through the regular fight tracks in GetBattleMusic.
		/// </summary>
		private static int preparationMusicFightBattleIndex = 0;
		
		/// <summary>
		/// Reads Camera.main on every access. Unity returns null when no camera is tagged main, so
		/// this access then throws.
		/// </summary>
		public static GameObject attached => Camera.main.gameObject;

		/// <summary>
		/// Replaces any serialized values with fresh instances. Both preparation instances use the
		/// same event path, so StartMusicPreparationFight alternates between two separate instances
		/// of one event.
		/// </summary>
		protected override void Initialize()
		{
			ambAgrolekh = new FmodEventInstance("event:/Ambiance/M_Amb_Agrolekh");
			ambdeBase = new FmodEventInstance("event:/Ambiance/M_Amb_deBase");
			ambMelhob = new FmodEventInstance("event:/Ambiance/M_Amb_Melhob");
			ambNetfusk = new FmodEventInstance("event:/Ambiance/M_Amb_Netfusk");
			ambUbjao = new FmodEventInstance("event:/Ambiance/M_Amb_Ubjao");
			ambSzaregonAvecCthan = new FmodEventInstance("event:/Ambiance/M_Amb_Szaregon_avec_Cthan");
			ambSzaregonSansCthan = new FmodEventInstance("event:/Ambiance/M_Amb_Szaregon_sans_Cthan");
			ambCtanLiftFalling = new FmodEventInstance("event:/Ambiance/M_Amb_CTHAN_Ascenceur_Loop");
			sfxChangeAwakeningLevel = new FmodEventInstance("event:/Ambiance/M_Amb_RoomMechanism");

			M_Amb_EnterNoosphere = new FmodEventInstance("event:/Ambiance/M_Amb_EnterNoosphere");
			noosphereSnapshot = new FmodEventInstance("snapshot:/Noosphere");
			
			M_Music_Explo_1 = new FmodEventInstance("event:/Music/M_Music_Explo");
			M_Music_Explo_2 = new FmodEventInstance("event:/Music/M_Music_Explo_2");
			M_Music_Explo_3 = new FmodEventInstance("event:/Music/M_Music_Explo_3");
			M_Music_Explo_4 = new FmodEventInstance("event:/Music/M_Music_Explo_4");

			M_Music_Fight_1 = new FmodEventInstance("event:/Music/M_Music_Fight01");
			M_Music_Fight_2 = new FmodEventInstance("event:/Music/M_Music_Fight_2");
			M_Music_Fight_3 = new FmodEventInstance("event:/Music/M_Music_Fight_3");
			M_Music_Fight_4 = new FmodEventInstance("event:/Music/M_Music_Fight_4");
			M_Music_Fight_5 = new FmodEventInstance("event:/Music/M_Music_Fight_5");
			M_Music_Fight_6 = new FmodEventInstance("event:/Music/M_Music_Fight_6");
			M_Music_Fight_7 = new FmodEventInstance("event:/Music/M_Music_Fight_7");
			M_Music_Fight_8 = new FmodEventInstance("event:/Music/M_Music_Fight_8");
			
			M_Music_Boss_01_03 = new FmodEventInstance("event:/Music/M_Music_Fight_Boss_01et03");
			M_Music_Boss_02_04_06 = new FmodEventInstance("event:/Music/M_Music_Fight_Boss_02et04et06");
			
			M_Music_Preparation_Fight_1 = new FmodEventInstance("event:/Music/M_Music_Preparation_Fight");
			M_Music_Preparation_Fight_2 = new FmodEventInstance("event:/Music/M_Music_Preparation_Fight");
		}

		/// <summary>
		/// Stops music, snapshot and sound effects with a fade of 1. Exploration music goes through
		/// StopExploMusic, which uses its own fade of 2 and also clears the started flag.
		/// </summary>
		private void OnDestroy()
		{
			sfxChangeAwakeningLevel.Stop(1);
			M_Music_Boss_01_03.Stop(1);
			M_Music_Boss_02_04_06.Stop(1);
			M_Amb_EnterNoosphere.Stop(1);
			noosphereSnapshot.Stop(1);
			M_Music_Fight_1.Stop(1);
			M_Music_Fight_2.Stop(1);
			M_Music_Fight_3.Stop(1);
			M_Music_Fight_4.Stop(1);
			M_Music_Fight_5.Stop(1);
			M_Music_Fight_6.Stop(1);
			M_Music_Fight_7.Stop(1);
			M_Music_Fight_8.Stop(1);
			StopExploMusic();
			M_Music_Preparation_Fight_1.Stop(1);
			M_Music_Preparation_Fight_2.Stop(1);
		}

		/// <summary>
		/// Chooses a track in priority order. First it compares roomData by reference against the
		/// story library's tutorial and boss rooms, then checks enableLord, then takes the next
		/// fight track in the rotation. Only the last path advances the counter, so boss rooms
		/// leave the order unchanged. The difficulty argument is not read.
		/// </summary>
		public FmodEventInstance GetBattleMusic(RoomData roomData, bool enableLord, BattleManager.DIFFICULTY difficulty)
		{
			FmodEventInstance result = null;
			
			// The story library is fetched again for each comparison. A tutorial or boss match
			// returns at once.
			if (roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().tutorialLastFight)
			{
				return M_Music_Boss_01_03;
			}
			else if (roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().bossEkropisFight)
			{
				return M_Music_Boss_01_03;
			}
			else if (roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().bossAgrolekhFight)
			{
				return M_Music_Boss_02_04_06;
			}
			else if (roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().bossUbjaoFight)
			{
				return M_Music_Boss_01_03;
			}
			else if (roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().bossMhelobFight)
			{
				return M_Music_Boss_02_04_06;
			}
			else if (roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().bossNeftuskFight)
			{
				return M_Music_Boss_02_04_06;
			}
			else if (roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().bossSzaregonFight)
			{
				return M_Music_Boss_02_04_06;
			}
			else if (roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<StoryLibrary>().bossCtanFight)
			{
				return M_Music_Boss_02_04_06;
			}
			if (enableLord)
			{
				return M_Music_Boss_01_03;
			}

			// Example: with the counter at 7 the call returns Fight_8 and resets the counter to 0,
			// so the next regular battle gets Fight_1. The null result is returned only if the
			// counter were outside 0 to 7.
			if (preparationMusicFightBattleIndex == 0)
			{
				preparationMusicFightBattleIndex++;
				return M_Music_Fight_1;
			}
			if (preparationMusicFightBattleIndex == 1)
			{
				preparationMusicFightBattleIndex++;
				return M_Music_Fight_2;
			}
			if (preparationMusicFightBattleIndex == 2)
			{
				preparationMusicFightBattleIndex++;
				return M_Music_Fight_3;
			}
			if (preparationMusicFightBattleIndex == 3)
			{
				preparationMusicFightBattleIndex++;
				return M_Music_Fight_4;
			}
			if (preparationMusicFightBattleIndex == 4)
			{
				preparationMusicFightBattleIndex++;
				return M_Music_Fight_5;
			}
			if (preparationMusicFightBattleIndex == 5)
			{
				preparationMusicFightBattleIndex++;
				return M_Music_Fight_6;
			}
			if (preparationMusicFightBattleIndex == 6)
			{
				preparationMusicFightBattleIndex++;
				return M_Music_Fight_7;
			}
			if (preparationMusicFightBattleIndex == 7)
			{
				preparationMusicFightBattleIndex = 0;
				return M_Music_Fight_8;
			}

			return result;
		}

		/// <summary>
		/// Fades out the previous ambiance with a fade of 3, then selects a new one by tileset.
		/// Szaregon picks its variant from hasCthan. Any unlisted tileset falls back to the same
		/// track as EKROPIS. If the same tileset is requested again, the same instance is stopped
		/// and then restarted.
		/// </summary>
		public void StartAmbiance(Room.TILESET tileset, float fadeIn, bool hasCthan = false)
		{
			if(currentAmbiance != null)
			{
				currentAmbiance.Stop(3);
			}
			switch (tileset)
			{
				case Room.TILESET.AGROLEKH:
					currentAmbiance = ambAgrolekh;
					break;
				case Room.TILESET.EKROPIS:
					currentAmbiance = ambdeBase;
					break;
				case Room.TILESET.MHELOB:
					currentAmbiance = ambMelhob;
					break;
				case Room.TILESET.NEFTUSK:
					currentAmbiance = ambNetfusk;
					break;
				case Room.TILESET.UBJAO:
					currentAmbiance = ambUbjao;
					break;
				case Room.TILESET.SZAREGON:
					if (hasCthan)
					{
						currentAmbiance = ambSzaregonAvecCthan;
					}
					else
					{
						currentAmbiance = ambSzaregonSansCthan;
					}
					break;
				default:
					currentAmbiance = ambdeBase;
					break;
				}

			currentAmbiance.Start(fadeIn);
		}

		/// <summary>
		/// Also stops the lift loop, so one call silences every ambiance this class has started.
		/// currentAmbiance is not cleared.
		/// </summary>
		public void StopAmbiance(float fadeOut)
		{
			if (currentAmbiance != null)
				currentAmbiance.Stop(fadeOut);
			
			if(ambCtanLiftFalling != null)
				ambCtanLiftFalling.Stop(fadeOut);
		}

		/// <summary>
		/// Stops ambiance first, which also stops an already running lift loop, and then restarts
		/// the loop with a fade of 2. This prevents two ambiance layers from playing at once.
		/// </summary>
		public void StartCtanLiftFalling()
		{
			StopAmbiance(2f);
			if (ambCtanLiftFalling != null) 
				ambCtanLiftFalling.Start(2f);
		}

		/// <summary>
		/// Calls made while exploration music is flagged as started are ignored. StopExploMusic
		/// runs before the flag is set because it clears the flag. Example: with the index at 3,
		/// Explo_4 starts and the index wraps to 0.
		/// </summary>
		public void StartExploMusic()
		{
			if (exploMusicStarted)
				return;
			
			StopExploMusic();

			exploMusicStarted = true;
			
			if (preparationMusicExploIndex == 0)
			{
				M_Music_Explo_1.Start();
				preparationMusicExploIndex = 1;
			}
			else if (preparationMusicExploIndex == 1)
			{
				M_Music_Explo_2.Start();
				preparationMusicExploIndex = 2;
			}
			else if (preparationMusicExploIndex == 2)
			{
				M_Music_Explo_3.Start();
				preparationMusicExploIndex = 3;
			} else if (preparationMusicExploIndex == 3)
			{
				M_Music_Explo_4.Start();
				preparationMusicExploIndex = 0;
			}
		}

		/// <summary>
		/// Stops all four tracks because the index has already moved past the one that was started.
		/// </summary>
		public void StopExploMusic()
		{
			exploMusicStarted = false;
			
			M_Music_Explo_1.Stop(2);
			M_Music_Explo_2.Stop(2);
			M_Music_Explo_3.Stop(2);
			M_Music_Explo_4.Stop(2);
		}

		/// <summary>
		/// Has no started guard, so each call fades in the other instance with a fade of 10. The
		/// instance from the previous call keeps playing until StopMusicPreparationFight runs.
		/// </summary>
		public void StartMusicPreparationFight()
		{
			if (preparationMusicFightIndex == 0)
			{
				M_Music_Preparation_Fight_1.Start(10);
				preparationMusicFightIndex = 1;
			}
			else if (preparationMusicFightIndex == 1)
			{
				M_Music_Preparation_Fight_2.Start(10);
				preparationMusicFightIndex = 0;
			}
		}

		/// <summary>
		/// Stops both instances with a fade of 3, whichever of them is playing.
		/// </summary>
		public void StopMusicPreparationFight()
		{
			M_Music_Preparation_Fight_1.Stop(3);
			M_Music_Preparation_Fight_2.Stop(3);
		}
	}
}
