/*
 * Holds fixed game constants, getters for the starting content taken from asset libraries, and a
 * text report of the version and the device. GameConfigSettings keeps player options in
 * PlayerPrefs. Each getter returns the stored value, or, on first read, writes and saves a default
 * (1, true, or the last entry of Screen.resolutions). Setters only write the key and do not call
 * Save. Volume setters also push the value to an FMOD bus at once, while resolution, fullscreen
 * and vsync take effect only when ApplySettings runs; it applies them, saves PlayerPrefs and
 * raises OnSettingsApplied.
 */
using UnityEngine;
using FMODUnity;
using UnityEngine.Serialization;
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;

namespace Mechanicus.Config
{
	public static class GameConfig
	{
		public const string APPLICATION_NAME = "Warhammer 40k - Mechanicus";
		public const string VERSION = "1.1.3";
		public const string DEBUG_COMPILATION_CONSTANT = "DEBUG_BUILD";
		public const bool DISABLE_LOG = true;
		public const bool ACTIVE_TEST_LANGUAGE = false;
		public static SystemLanguage TEST_LANGUAGE = SystemLanguage.English;
		/// <summary>
		/// A single shared dictionary instance, so any code that adds to or changes it alters the
		/// starting canticles for every later reader.
		/// </summary>
		public static Dictionary<Data.Canticles.CANTICLE, Data.Canticles.CANTICLE_LEVEL> DEFAULT_CANTICLES = new Dictionary<Data.Canticles.CANTICLE, Data.Canticles.CANTICLE_LEVEL>()
		{
			{Data.Canticles.CANTICLE.LITANY_OF_LIFE, Data.Canticles.CANTICLE_LEVEL.LVL_1}
		};

		public const float RAGDOLL_BASE_PUSH_STRENGTH = 27;
		public const float STEP_WAIT_NODE_AUTO_SKIP_SECURITY_DURATION = 10;

		public const bool UNLOCK_ALL_SECTORS = false;

		#region TEST

		private const bool USE_TECHPRIEST_TEST_DATA = false;
		private const bool USE_BLUEPRINT_TEST_DATA = false;
		private const bool USE_SHIP_SKILL_TEST_DATA = false;
		private const bool USE_TROOP_TEST_DATA = false;
		private const bool USE_MISSION_TEST_DATA = false;

		#endregion

		public static List<TechpriestDataBase> GetDefaultTechpriests() => AssetLibrary.Get<MechanicusLibrary>().newGameTechpriests;

		public static List<Blueprint> GetDefaultBlueprints() => AssetLibrary.Get<MechanicusLibrary>().newGameBlueprints;

		public static List<ShipSkill> GetDefaultShipSkills() => AssetLibrary.Get<MechanicusLibrary>().newGameShipSkill;

		public static List<TroopBlueprint> GetDefaultTroops() => AssetLibrary.Get<MechanicusLibrary>().newGameTroopBlueprint;
		
		public static MissionConfig GetMissionConfig() => AssetLibrary.Get<MissionLibrary>().missions;

		/// <summary>
		/// Builds one "label: value" line per entry, each ending in a newline except the last, so
		/// the result can be appended to other text without a trailing blank line.
		/// </summary>
		public static string ReportDefaultInfo()
		{
			string info = "Game Version: " + VERSION + "\n";
			info += "Save Data Object Ref count: " + SaveDataBaseObject.GetRefObjectsCount() + "\n";
			info += "SystemInfo.deviceType: " + SystemInfo.deviceType + "\n";
			info += "SystemInfo.deviceName: " + SystemInfo.deviceName + "\n";
			info += "SystemInfo.deviceModel: " + SystemInfo.deviceModel + "\n";
			info += "SystemInfo.deviceType: " + SystemInfo.deviceType + "\n";
			info += "SystemInfo.operatingSystem: " + SystemInfo.operatingSystem + "\n";
			info += "SystemInfo.operatingSystemFamily: " + SystemInfo.operatingSystemFamily + "\n";
			info += "SystemInfo.systemMemorySize: " + SystemInfo.systemMemorySize + "\n";
			info += "SystemInfo.graphicsDeviceID: " + SystemInfo.graphicsDeviceID + "\n";
			info += "SystemInfo.graphicsDeviceName: " + SystemInfo.graphicsDeviceName + "\n";
			info += "SystemInfo.graphicsDeviceType: " + SystemInfo.graphicsDeviceType + "\n";
			info += "SystemInfo.graphicsDeviceVendor: " + SystemInfo.graphicsDeviceVendor + "\n";
			info += "SystemInfo.graphicsDeviceVendorID: " + SystemInfo.graphicsDeviceVendorID + "\n";
			info += "SystemInfo.graphicsDeviceVersion: " + SystemInfo.graphicsDeviceVersion;

			return info;
		}
	}

	public static class GameConfigSettings
	{
		/// <summary>
		/// Raised at the end of ApplySettings, after the screen and vsync changes and the
		/// PlayerPrefs save, so listeners see the applied state.
		/// </summary>
		public static event Action OnSettingsApplied;

		/// <summary>
		/// PlayerPrefs key names; renaming one makes the stored value unreachable, and the getter
		/// then writes its default again.
		/// </summary>
		private const string VOLUME_MASTER = "Settings_Volume_Master";
		private const string VOLUME_MUSIC = "Settings_Volume_Music";
		private const string VOLUME_SFX = "Settings_Volume_Sfx";

		private const string RESOLUTION_WIDTH = "Settings_Resolution_Width";

		private const string RESOLUTION_HEIGHT = "Settings_Resolution_Height";

		private const string RESOLUTION_REFRESH_RATE = "Settings_Resolution_Refresh_Rate";

		private const string FULLSCREEN = "Settings_Fullscreen";

		private const string VSYNC = "Settings_Vsync";

		private const string ANTIALIASING = "Settings_Antialiasing";

		private const string AMBIANTOCCLUSION = "Settings_Ambiant_Occlusion";

		private const string BLOOM = "Settings_Bloom";

		private const string MOTIONBLUR = "Settings_Motion_Blur";

		private const string REFLECTIONS = "Settings_Reflections";

		/// <summary>
		/// A first read with no stored key writes 1 and saves it, so the default is full volume.
		/// The setter stores the value unclamped and without saving; it is persisted by the next
		/// PlayerPrefs.Save, for example in ApplySettings.
		/// </summary>
		public static float VolumeMaster
		{
			get
			{
				if (PlayerPrefs.HasKey(VOLUME_MASTER))
				{
					return PlayerPrefs.GetFloat(VOLUME_MASTER);
				}

				PlayerPrefs.SetFloat(VOLUME_MASTER, 1);
				PlayerPrefs.Save();
				return 1;
			}

			set
			{
				PlayerPrefs.SetFloat(VOLUME_MASTER, value);
				// Passes the new value directly, so the bus update does not read back from
				// PlayerPrefs.
				UpdateVolumeMaster(value);
			}
		}

		public static float VolumeMusic
		{
			get
			{
				if (PlayerPrefs.HasKey(VOLUME_MUSIC))
				{
					return PlayerPrefs.GetFloat(VOLUME_MUSIC);
				}

				PlayerPrefs.SetFloat(VOLUME_MUSIC, 1);
				PlayerPrefs.Save();
				return 1;
			}

			set
			{
				PlayerPrefs.SetFloat(VOLUME_MUSIC, value);
				UpdateVolumeMusic(value);

			}

		}

		public static float VolumeSfx
		{
			get
			{
				if (PlayerPrefs.HasKey(VOLUME_SFX))
				{
					return PlayerPrefs.GetFloat(VOLUME_SFX);
				}

				PlayerPrefs.SetFloat(VOLUME_SFX, 1);
				PlayerPrefs.Save();
				return 1;
			}

			set
			{
				PlayerPrefs.SetFloat(VOLUME_SFX, value);
				UpdateVolumeSfx(value);

			}

		}

		/// <summary>
		/// The setter only stores width, height and refresh rate; the screen changes only when
		/// ApplySettings is called.
		/// </summary>
		public static Resolution Resolution
		{
			get
			{
				return GetCurrentResolution();
			}

			set
			{
				PlayerPrefs.SetInt(RESOLUTION_WIDTH, value.width);
				PlayerPrefs.SetInt(RESOLUTION_HEIGHT, value.height);
				PlayerPrefs.SetInt(RESOLUTION_REFRESH_RATE, value.refreshRate);
			}

		}

		/// <summary>
		/// The stored values are used only when all three keys exist. If the width and height are
		/// saved but the refresh rate is not, the fallback branch runs and overwrites all three.
		/// The fallback indexes the last element of Screen.resolutions, so an empty array would
		/// throw here.
		/// </summary>
		private static Resolution GetCurrentResolution()
		{
			Resolution[] resolutions = Screen.resolutions;
			// Get latest resolution
			if (PlayerPrefs.HasKey(RESOLUTION_WIDTH) && PlayerPrefs.HasKey(RESOLUTION_HEIGHT) && PlayerPrefs.HasKey(RESOLUTION_REFRESH_RATE))
			{
				return new Resolution
				{
					width = PlayerPrefs.GetInt(RESOLUTION_WIDTH),
					height = PlayerPrefs.GetInt(RESOLUTION_HEIGHT),
					refreshRate = PlayerPrefs.GetInt(RESOLUTION_REFRESH_RATE)
				};
			}

			// Set best resolution on startup
			Resolution resolution = Screen.resolutions[Screen.resolutions.Length - 1];
			PlayerPrefs.SetInt(RESOLUTION_WIDTH, resolution.width);
			PlayerPrefs.SetInt(RESOLUTION_HEIGHT, resolution.height);
			PlayerPrefs.SetInt(RESOLUTION_REFRESH_RATE, resolution.refreshRate);
			PlayerPrefs.Save();

			return resolution;
		}

		/// <summary>
		/// The boolean options are stored as ints through the ToInt and ToBool extensions and
		/// default to true, saved on first read. ApplySettings uses only Fullscreen and Vsync; the
		/// other flags are just stored and returned.
		/// </summary>
		public static bool Fullscreen
		{
			get
			{
				if (PlayerPrefs.HasKey(FULLSCREEN))
				{
					return PlayerPrefs.GetInt(FULLSCREEN).ToBool();
				}

				PlayerPrefs.SetInt(FULLSCREEN, 1);
				PlayerPrefs.Save();
				return true;
			}

			set
			{
				PlayerPrefs.SetInt(FULLSCREEN, value.ToInt());
			}

		}

		/// <summary>
		/// ApplySettings turns this into QualitySettings.vSyncCount through ToInt, where the
		/// default branch pairs true with 1.
		/// </summary>
		public static bool Vsync
		{
			get
			{
				if (PlayerPrefs.HasKey(VSYNC))
				{
					return PlayerPrefs.GetInt(VSYNC).ToBool();
				}

				PlayerPrefs.SetInt(VSYNC, 1);
				PlayerPrefs.Save();
				return true;

			}

			set
			{
				PlayerPrefs.SetInt(VSYNC, value.ToInt());
			}

		}

		public static bool Antialiasing
		{
			get
			{
				if (PlayerPrefs.HasKey(ANTIALIASING))
				{
					return PlayerPrefs.GetInt(ANTIALIASING).ToBool();
				}

				PlayerPrefs.SetInt(ANTIALIASING, 1);
				PlayerPrefs.Save();
				return true;

			}

			set
			{
				PlayerPrefs.SetInt(ANTIALIASING, value.ToInt());
			}
		}

		public static bool AmbiantOcclusion
		{
			get
			{
				if (PlayerPrefs.HasKey(AMBIANTOCCLUSION))
				{
					return PlayerPrefs.GetInt(AMBIANTOCCLUSION).ToBool();
				}

				PlayerPrefs.SetInt(AMBIANTOCCLUSION, 1);
				PlayerPrefs.Save();
				return true;
			}

			set
			{
				PlayerPrefs.SetInt(AMBIANTOCCLUSION, value.ToInt());
			}
		}

		public static bool Bloom
		{
			get
			{
				if (PlayerPrefs.HasKey(BLOOM))
				{
					return PlayerPrefs.GetInt(BLOOM).ToBool();
				}

				PlayerPrefs.SetInt(BLOOM, 1);
				PlayerPrefs.Save();
				return true;
			}

			set
			{
				PlayerPrefs.SetInt(BLOOM, value.ToInt());
			}
		}

		public static bool MotionBlur
		{
			get
			{
				if (PlayerPrefs.HasKey(MOTIONBLUR))
				{
					return PlayerPrefs.GetInt(MOTIONBLUR).ToBool();
				}

				PlayerPrefs.SetInt(MOTIONBLUR, 1);
				PlayerPrefs.Save();
				return true;
			}

			set
			{
				PlayerPrefs.SetInt(MOTIONBLUR, value.ToInt());
			}
		}

		public static bool Reflections
		{
			get
			{
				if (PlayerPrefs.HasKey(REFLECTIONS))
				{
					return PlayerPrefs.GetInt(REFLECTIONS).ToBool();
				}

				PlayerPrefs.SetInt(REFLECTIONS, 1);
				PlayerPrefs.Save();
				return true;
			}

			set
			{
				PlayerPrefs.SetInt(REFLECTIONS, value.ToInt());
			}

		}

		/// <summary>
		/// Resets nothing: it applies whatever is stored, and writes defaults only for the keys
		/// that are missing.
		/// </summary>
		public static void SetDefaultSettings()
		{
			ApplySettings();
			UpdateVolume();
		}

		/// <summary>
		/// Save comes after the property reads so that defaults written on first read, and values
		/// from earlier setter calls, are persisted together.
		/// </summary>
		public static void ApplySettings()
		{
			Resolution resolution = Resolution;
			Screen.SetResolution(resolution.width, Resolution.height, Fullscreen);
			QualitySettings.vSyncCount = Vsync.ToInt();
			PlayerPrefs.Save();
			OnSettingsApplied?.Invoke();
		}

		/// <summary>
		/// Calls each update with no argument, so each one reads its stored volume property.
		/// </summary>
		private static void UpdateVolume()
		{
			UpdateVolumeMaster();
			UpdateVolumeMusic();
			UpdateVolumeSfx();
		}

		/// <summary>
		/// A null value means "read the stored setting". Any exception is swallowed, so if FMOD
		/// cannot provide the bus, the volume is silently not applied. "Bus:/" is the FMOD Studio
		/// master bus path.
		/// </summary>
		private static void UpdateVolumeMaster(float? value = null)
		{
			float volume = value ?? VolumeMaster;
			try
			{
				var busPath = "Bus:/";
				FMOD.Studio.Bus bus = RuntimeManager.GetBus(busPath);
				if (bus != null)
				{
					bus.setVolume(volume);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same pattern as the master volume, applied to the music bus.
		/// </summary>
		private static void UpdateVolumeMusic(float? value = null)
		{
			float volume = value ?? VolumeMusic;

			try
			{
				var busPath = "Bus:/Music";
				FMOD.Studio.Bus bus = RuntimeManager.GetBus(busPath);
				if (bus != null)
				{
					bus.setVolume(volume);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same pattern again, applied to the SFX_MASTER bus.
		/// </summary>
		private static void UpdateVolumeSfx(float? value = null)
		{
			float volume = value ?? VolumeSfx;

			try
			{
				var busPath = "Bus:/SFX_MASTER";
				FMOD.Studio.Bus bus = RuntimeManager.GetBus(busPath);
				if (bus != null)
				{
					bus.setVolume(volume);
				}
			}
			catch (Exception)
			{
			}
		}

	}
}
