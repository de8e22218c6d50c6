/*
 * Holds the platform achievement definitions, each a shared static PlatformAchievement built by an
 * object initializer that pairs a platform identifier with a readable description. The identifiers
 * follow one pattern, ACH_BASE_ plus a number from 1 to 24, and each field is named after its own
 * identifier so lookups by name and by identifier agree. The fields are created when the static
 * class is first touched and are public static, not readonly.
 */
using ZenveVik.Platform;

namespace Mechanicus.Config
{
	public static class AchievementConfig
	{
		/// <summary>
		/// Field name, identifier string and number must stay in step when entries are added or
		/// renumbered.
		/// </summary>
		public static PlatformAchievement ACH_BASE_1 = new PlatformAchievement 
		{
			identifier = "ACH_BASE_1", 
			description = "Survive the first mission",
		};
		
		/// <summary>
		/// Entries 2 to 6 each cover defeating one named enemy.
		/// </summary>
		public static PlatformAchievement ACH_BASE_2 = new PlatformAchievement 
		{
			identifier = "ACH_BASE_2",
			description = "Defeat Agrolekh",
		};
		
		public static PlatformAchievement ACH_BASE_3 = new PlatformAchievement
		{
			identifier = "ACH_BASE_3",
			description = "Defeat Ekropis",
		};
		
		public static PlatformAchievement ACH_BASE_4 = new PlatformAchievement
		{
			identifier = "ACH_BASE_4",
			description = "Defeat Ubjao",
		};
		
		public static PlatformAchievement ACH_BASE_5 = new PlatformAchievement
		{
			identifier = "ACH_BASE_5",
			description = "Defeat Mhelob",
		};
		
		public static PlatformAchievement ACH_BASE_6 = new PlatformAchievement
		{
			identifier = "ACH_BASE_6",
			description = "Defeat Neftusk",
		};
		
		/// <summary>
		/// Entries 7 and 8 are tiered: one full Discipline tree, then two, on a single Tech-Priest.
		/// </summary>
		public static PlatformAchievement ACH_BASE_7 = new PlatformAchievement
		{
			identifier = "ACH_BASE_7",
			description = "Have a Tech-Priest unlock a full Discipline tree",
		};
		
		public static PlatformAchievement ACH_BASE_8 = new PlatformAchievement
		{
			identifier = "ACH_BASE_8",
			description = "Have a Tech-Priest unlock two full Discipline trees",
		};
		
		public static PlatformAchievement ACH_BASE_9 = new PlatformAchievement
		{
			identifier = "ACH_BASE_9",
			description = "Reach 50% in the awakening gauge",
		};
		
		/// <summary>
		/// A condition on a whole mission, not on a single event.
		/// </summary>
		public static PlatformAchievement ACH_BASE_10 = new PlatformAchievement
		{
			identifier = "ACH_BASE_10",
			description = "Complete a mission without using any Canticles",
		};
		
		public static PlatformAchievement ACH_BASE_11 = new PlatformAchievement
		{
			identifier = "ACH_BASE_11",
			description = "Find and unlock a hidden moment",
		};
		
		/// <summary>
		/// Entries 12 and 13 are tiered by cohort size, four then six Tech-Priests.
		/// </summary>
		public static PlatformAchievement ACH_BASE_12 = new PlatformAchievement
		{
			identifier = "ACH_BASE_12",
			description = "Reach a four Tech-Priest cohort",
		};
		
		public static PlatformAchievement ACH_BASE_13 = new PlatformAchievement
		{
			identifier = "ACH_BASE_13",
			description = "Reach a six Tech-Priest cohort",
		};
		
		/// <summary>
		/// Description repeats the identifier string as it stands.
		/// </summary>
		public static PlatformAchievement ACH_BASE_14 = new PlatformAchievement
		{
			identifier = "ACH_BASE_14",
			description = "ACH_BASE_14",
		};
		
		/// <summary>
		/// Entries 15 to 20 each cover unlocking one unit type.
		/// </summary>
		public static PlatformAchievement ACH_BASE_15 = new PlatformAchievement
		{
			identifier = "ACH_BASE_15",
			description = "Unlock Skitarii Ranger Alpha",
		};
		
		public static PlatformAchievement ACH_BASE_16 = new PlatformAchievement
		{
			identifier = "ACH_BASE_16",
			description = "Unlock Skitarii Ranger",
		};
		
		public static PlatformAchievement ACH_BASE_17 = new PlatformAchievement
		{
			identifier = "ACH_BASE_17",
			description = "Unlock Skitarii Vanguard Alpha",
		};
		
		public static PlatformAchievement ACH_BASE_18 = new PlatformAchievement
		{
			identifier = "ACH_BASE_18",
			description = "Unlock Skitarii Vanguard",
		};
		
		public static PlatformAchievement ACH_BASE_19 = new PlatformAchievement
		{
			identifier = "ACH_BASE_19",
			description = "Unlock Kataphron Breacher",
		};
		
		public static PlatformAchievement ACH_BASE_20 = new PlatformAchievement
		{
			identifier = "ACH_BASE_20",
			description = "Unlock Kastelan Robot",
		};
		
		/// <summary>
		/// Entry 22 is a stricter form of entry 21: the same defeat before the final countdown.
		/// </summary>
		public static PlatformAchievement ACH_BASE_21 = new PlatformAchievement
		{
			identifier = "ACH_BASE_21",
			description = "Defeat Szaregon",
		};
		
		public static PlatformAchievement ACH_BASE_22 = new PlatformAchievement
		{
			identifier = "ACH_BASE_22",
			description = "Defeat Szaregon before the final countdown",
		};
		
		/// <summary>
		/// Entries 23 and 24 each cover siding with one named character.
		/// </summary>
		public static PlatformAchievement ACH_BASE_23 = new PlatformAchievement
		{
			identifier = "ACH_BASE_23",
			description = "Side with Videx",
		};
		
		public static PlatformAchievement ACH_BASE_24 = new PlatformAchievement
		{
			identifier = "ACH_BASE_24",
			description = "Side with Scaevola",
		};
	}
}
