/*
 * Exposes a fixed set of dialog strings as static read-only properties, each of which forwards one
 * hard-coded key to Get and returns its result unchanged. Every key is the prefix
 * "Missions_Dialog/" followed by text equal to the property's own name, so K1_Map_1 asks for
 * "Missions_Dialog/K1_Map_1". No state is held here: each read calls Get afresh, so nothing is
 * cached and the properties need no call order among themselves. Both enclosing classes are
 * partial, so the compiler merges any other declarations of them into one type, and a property
 * name used here cannot be declared again in another part.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{		public static partial class Missions_Dialog
		{
			/// <summary>
			/// The key literal, not the property name, decides what is looked up. Renaming K1_Map_1
			/// still requests "Missions_Dialog/K1_Map_1", while editing the literal changes the
			/// lookup even if the name stays. Keep the two in step so that, for every entry, the
			/// text after the slash equals the property name. Within K1 the Map entries run 1 to 5.
			/// </summary>
			public static string K1_Map_1 { get { return Get("Missions_Dialog/K1_Map_1"); } }
			public static string K1_Map_2 { get { return Get("Missions_Dialog/K1_Map_2"); } }
			/// <summary>
			/// The string returned is exactly what Get yields. These getters apply no trimming,
			/// formatting, null check or fallback text, so a key that Get cannot resolve behaves
			/// however Get handles it.
			/// </summary>
			public static string K1_Map_3 { get { return Get("Missions_Dialog/K1_Map_3"); } }
			public static string K1_Map_4 { get { return Get("Missions_Dialog/K1_Map_4"); } }
			public static string K1_Map_5 { get { return Get("Missions_Dialog/K1_Map_5"); } }
			/// <summary>
			/// K1 Start lines run 1 to 6 as six separate properties. Nothing here indexes them by
			/// number, so a caller wanting line n must name the property directly. For example,
			/// K1_Start_3 becomes Get("Missions_Dialog/K1_Start_3").
			/// </summary>
			public static string K1_Start_1 { get { return Get("Missions_Dialog/K1_Start_1"); } }
			public static string K1_Start_2 { get { return Get("Missions_Dialog/K1_Start_2"); } }
			public static string K1_Start_3 { get { return Get("Missions_Dialog/K1_Start_3"); } }
			public static string K1_Start_4 { get { return Get("Missions_Dialog/K1_Start_4"); } }
			public static string K1_Start_5 { get { return Get("Missions_Dialog/K1_Start_5"); } }
			public static string K1_Start_6 { get { return Get("Missions_Dialog/K1_Start_6"); } }
			/// <summary>
			/// K1 Win runs 1 to 4. K1 is the only K group in this class with neither an Intro nor
			/// any Lose entry, so its members go straight from Map to Start to Win.
			/// </summary>
			public static string K1_Win_1 { get { return Get("Missions_Dialog/K1_Win_1"); } }
			public static string K1_Win_2 { get { return Get("Missions_Dialog/K1_Win_2"); } }
			public static string K1_Win_3 { get { return Get("Missions_Dialog/K1_Win_3"); } }
			public static string K1_Win_4 { get { return Get("Missions_Dialog/K1_Win_4"); } }
			/// <summary>
			/// From K2 onward, each group opens with a single Intro_1. Members sit in ordinal
			/// alphabetical order of their names (Intro, Lose, Map, Start, Win). That order has no
			/// effect at runtime, so a new entry compiles wherever it is placed. Putting it at its
			/// sorted position keeps each group contiguous.
			/// </summary>
			public static string K2_Intro_1 { get { return Get("Missions_Dialog/K2_Intro_1"); } }
			/// <summary>
			/// K2 has six Lose lines, the longest Lose run in this class; every other group that
			/// has Lose entries stops at 3 or 4.
			/// </summary>
			public static string K2_Lose_1 { get { return Get("Missions_Dialog/K2_Lose_1"); } }
			public static string K2_Lose_2 { get { return Get("Missions_Dialog/K2_Lose_2"); } }
			public static string K2_Lose_3 { get { return Get("Missions_Dialog/K2_Lose_3"); } }
			public static string K2_Lose_4 { get { return Get("Missions_Dialog/K2_Lose_4"); } }
			public static string K2_Lose_5 { get { return Get("Missions_Dialog/K2_Lose_5"); } }
			public static string K2_Lose_6 { get { return Get("Missions_Dialog/K2_Lose_6"); } }
			/// <summary>
			/// K2 Map runs 1 to 5, and numbering within each group starts at 1 and has no gaps. A
			/// newly added line should take the next number so that this pattern still holds.
			/// </summary>
			public static string K2_Map_1 { get { return Get("Missions_Dialog/K2_Map_1"); } }
			public static string K2_Map_2 { get { return Get("Missions_Dialog/K2_Map_2"); } }
			public static string K2_Map_3 { get { return Get("Missions_Dialog/K2_Map_3"); } }
			public static string K2_Map_4 { get { return Get("Missions_Dialog/K2_Map_4"); } }
			public static string K2_Map_5 { get { return Get("Missions_Dialog/K2_Map_5"); } }
			/// <summary>
			/// K2 Start runs 1 to 5, and the Win lines that follow run 1 to 4.
			/// </summary>
			public static string K2_Start_1 { get { return Get("Missions_Dialog/K2_Start_1"); } }
			public static string K2_Start_2 { get { return Get("Missions_Dialog/K2_Start_2"); } }
			public static string K2_Start_3 { get { return Get("Missions_Dialog/K2_Start_3"); } }
			public static string K2_Start_4 { get { return Get("Missions_Dialog/K2_Start_4"); } }
			public static string K2_Start_5 { get { return Get("Missions_Dialog/K2_Start_5"); } }
			public static string K2_Win_1 { get { return Get("Missions_Dialog/K2_Win_1"); } }
			public static string K2_Win_2 { get { return Get("Missions_Dialog/K2_Win_2"); } }
			public static string K2_Win_3 { get { return Get("Missions_Dialog/K2_Win_3"); } }
			public static string K2_Win_4 { get { return Get("Missions_Dialog/K2_Win_4"); } }
			/// <summary>
			/// K3 is shorter than K2. It has three Lose, three Map, five Start and three Win lines,
			/// plus Intro_1.
			/// </summary>
			public static string K3_Intro_1 { get { return Get("Missions_Dialog/K3_Intro_1"); } }
			public static string K3_Lose_1 { get { return Get("Missions_Dialog/K3_Lose_1"); } }
			public static string K3_Lose_2 { get { return Get("Missions_Dialog/K3_Lose_2"); } }
			public static string K3_Lose_3 { get { return Get("Missions_Dialog/K3_Lose_3"); } }
			public static string K3_Map_1 { get { return Get("Missions_Dialog/K3_Map_1"); } }
			public static string K3_Map_2 { get { return Get("Missions_Dialog/K3_Map_2"); } }
			public static string K3_Map_3 { get { return Get("Missions_Dialog/K3_Map_3"); } }
			public static string K3_Start_1 { get { return Get("Missions_Dialog/K3_Start_1"); } }
			public static string K3_Start_2 { get { return Get("Missions_Dialog/K3_Start_2"); } }
			public static string K3_Start_3 { get { return Get("Missions_Dialog/K3_Start_3"); } }
			public static string K3_Start_4 { get { return Get("Missions_Dialog/K3_Start_4"); } }
			public static string K3_Start_5 { get { return Get("Missions_Dialog/K3_Start_5"); } }
			public static string K3_Win_1 { get { return Get("Missions_Dialog/K3_Win_1"); } }
			public static string K3_Win_2 { get { return Get("Missions_Dialog/K3_Win_2"); } }
			public static string K3_Win_3 { get { return Get("Missions_Dialog/K3_Win_3"); } }
			/// <summary>
			/// K4 has three Lose and three Map lines, like K3, but its Start run goes to 6, as in
			/// K1.
			/// </summary>
			public static string K4_Intro_1 { get { return Get("Missions_Dialog/K4_Intro_1"); } }
			public static string K4_Lose_1 { get { return Get("Missions_Dialog/K4_Lose_1"); } }
			public static string K4_Lose_2 { get { return Get("Missions_Dialog/K4_Lose_2"); } }
			public static string K4_Lose_3 { get { return Get("Missions_Dialog/K4_Lose_3"); } }
			public static string K4_Map_1 { get { return Get("Missions_Dialog/K4_Map_1"); } }
			public static string K4_Map_2 { get { return Get("Missions_Dialog/K4_Map_2"); } }
			public static string K4_Map_3 { get { return Get("Missions_Dialog/K4_Map_3"); } }
			public static string K4_Start_1 { get { return Get("Missions_Dialog/K4_Start_1"); } }
			public static string K4_Start_2 { get { return Get("Missions_Dialog/K4_Start_2"); } }
			public static string K4_Start_3 { get { return Get("Missions_Dialog/K4_Start_3"); } }
			public static string K4_Start_4 { get { return Get("Missions_Dialog/K4_Start_4"); } }
			public static string K4_Start_5 { get { return Get("Missions_Dialog/K4_Start_5"); } }
			public static string K4_Start_6 { get { return Get("Missions_Dialog/K4_Start_6"); } }
			/// <summary>
			/// K4 Win runs 1 to 4.
			/// </summary>
			public static string K4_Win_1 { get { return Get("Missions_Dialog/K4_Win_1"); } }
			public static string K4_Win_2 { get { return Get("Missions_Dialog/K4_Win_2"); } }
			public static string K4_Win_3 { get { return Get("Missions_Dialog/K4_Win_3"); } }
			public static string K4_Win_4 { get { return Get("Missions_Dialog/K4_Win_4"); } }
			/// <summary>
			/// K5 has three Lose lines and five Map lines.
			/// </summary>
			public static string K5_Intro_1 { get { return Get("Missions_Dialog/K5_Intro_1"); } }
			public static string K5_Lose_1 { get { return Get("Missions_Dialog/K5_Lose_1"); } }
			public static string K5_Lose_2 { get { return Get("Missions_Dialog/K5_Lose_2"); } }
			public static string K5_Lose_3 { get { return Get("Missions_Dialog/K5_Lose_3"); } }
			public static string K5_Map_1 { get { return Get("Missions_Dialog/K5_Map_1"); } }
			public static string K5_Map_2 { get { return Get("Missions_Dialog/K5_Map_2"); } }
			public static string K5_Map_3 { get { return Get("Missions_Dialog/K5_Map_3"); } }
			public static string K5_Map_4 { get { return Get("Missions_Dialog/K5_Map_4"); } }
			public static string K5_Map_5 { get { return Get("Missions_Dialog/K5_Map_5"); } }
			/// <summary>
			/// K5 has only four Start lines but five Win lines. The group sizes differ freely from
			/// group to group, so no count can be assumed when adding a group.
			/// </summary>
			public static string K5_Start_1 { get { return Get("Missions_Dialog/K5_Start_1"); } }
			public static string K5_Start_2 { get { return Get("Missions_Dialog/K5_Start_2"); } }
			public static string K5_Start_3 { get { return Get("Missions_Dialog/K5_Start_3"); } }
			public static string K5_Start_4 { get { return Get("Missions_Dialog/K5_Start_4"); } }
			public static string K5_Win_1 { get { return Get("Missions_Dialog/K5_Win_1"); } }
			public static string K5_Win_2 { get { return Get("Missions_Dialog/K5_Win_2"); } }
			public static string K5_Win_3 { get { return Get("Missions_Dialog/K5_Win_3"); } }
			public static string K5_Win_4 { get { return Get("Missions_Dialog/K5_Win_4"); } }
			public static string K5_Win_5 { get { return Get("Missions_Dialog/K5_Win_5"); } }
			/// <summary>
			/// K6 has three Lose, four Map, four Start and five Win lines.
			/// </summary>
			public static string K6_Intro_1 { get { return Get("Missions_Dialog/K6_Intro_1"); } }
			public static string K6_Lose_1 { get { return Get("Missions_Dialog/K6_Lose_1"); } }
			public static string K6_Lose_2 { get { return Get("Missions_Dialog/K6_Lose_2"); } }
			public static string K6_Lose_3 { get { return Get("Missions_Dialog/K6_Lose_3"); } }
			public static string K6_Map_1 { get { return Get("Missions_Dialog/K6_Map_1"); } }
			public static string K6_Map_2 { get { return Get("Missions_Dialog/K6_Map_2"); } }
			public static string K6_Map_3 { get { return Get("Missions_Dialog/K6_Map_3"); } }
			public static string K6_Map_4 { get { return Get("Missions_Dialog/K6_Map_4"); } }
			public static string K6_Start_1 { get { return Get("Missions_Dialog/K6_Start_1"); } }
			public static string K6_Start_2 { get { return Get("Missions_Dialog/K6_Start_2"); } }
			public static string K6_Start_3 { get { return Get("Missions_Dialog/K6_Start_3"); } }
			public static string K6_Start_4 { get { return Get("Missions_Dialog/K6_Start_4"); } }
			/// <summary>
			/// K6 Win_5 is the last K6 entry. The property named K6_Win_5 maps to the key
			/// "Missions_Dialog/K6_Win_5".
			/// </summary>
			public static string K6_Win_1 { get { return Get("Missions_Dialog/K6_Win_1"); } }
			public static string K6_Win_2 { get { return Get("Missions_Dialog/K6_Win_2"); } }
			public static string K6_Win_3 { get { return Get("Missions_Dialog/K6_Win_3"); } }
			public static string K6_Win_4 { get { return Get("Missions_Dialog/K6_Win_4"); } }
			public static string K6_Win_5 { get { return Get("Missions_Dialog/K6_Win_5"); } }
			/// <summary>
			/// K7 has three Lose lines and four each of Map, Start and Win.
			/// </summary>
			public static string K7_Intro_1 { get { return Get("Missions_Dialog/K7_Intro_1"); } }
			public static string K7_Lose_1 { get { return Get("Missions_Dialog/K7_Lose_1"); } }
			public static string K7_Lose_2 { get { return Get("Missions_Dialog/K7_Lose_2"); } }
			public static string K7_Lose_3 { get { return Get("Missions_Dialog/K7_Lose_3"); } }
			public static string K7_Map_1 { get { return Get("Missions_Dialog/K7_Map_1"); } }
			public static string K7_Map_2 { get { return Get("Missions_Dialog/K7_Map_2"); } }
			public static string K7_Map_3 { get { return Get("Missions_Dialog/K7_Map_3"); } }
			public static string K7_Map_4 { get { return Get("Missions_Dialog/K7_Map_4"); } }
			public static string K7_Start_1 { get { return Get("Missions_Dialog/K7_Start_1"); } }
			public static string K7_Start_2 { get { return Get("Missions_Dialog/K7_Start_2"); } }
			public static string K7_Start_3 { get { return Get("Missions_Dialog/K7_Start_3"); } }
			public static string K7_Start_4 { get { return Get("Missions_Dialog/K7_Start_4"); } }
			public static string K7_Win_1 { get { return Get("Missions_Dialog/K7_Win_1"); } }
			public static string K7_Win_2 { get { return Get("Missions_Dialog/K7_Win_2"); } }
			public static string K7_Win_3 { get { return Get("Missions_Dialog/K7_Win_3"); } }
			public static string K7_Win_4 { get { return Get("Missions_Dialog/K7_Win_4"); } }
			/// <summary>
			/// K8 is the only group with four of each numbered kind: Lose, Map, Start and Win.
			/// </summary>
			public static string K8_Intro_1 { get { return Get("Missions_Dialog/K8_Intro_1"); } }
			public static string K8_Lose_1 { get { return Get("Missions_Dialog/K8_Lose_1"); } }
			public static string K8_Lose_2 { get { return Get("Missions_Dialog/K8_Lose_2"); } }
			public static string K8_Lose_3 { get { return Get("Missions_Dialog/K8_Lose_3"); } }
			public static string K8_Lose_4 { get { return Get("Missions_Dialog/K8_Lose_4"); } }
			public static string K8_Map_1 { get { return Get("Missions_Dialog/K8_Map_1"); } }
			public static string K8_Map_2 { get { return Get("Missions_Dialog/K8_Map_2"); } }
			public static string K8_Map_3 { get { return Get("Missions_Dialog/K8_Map_3"); } }
			public static string K8_Map_4 { get { return Get("Missions_Dialog/K8_Map_4"); } }
			public static string K8_Start_1 { get { return Get("Missions_Dialog/K8_Start_1"); } }
			public static string K8_Start_2 { get { return Get("Missions_Dialog/K8_Start_2"); } }
			public static string K8_Start_3 { get { return Get("Missions_Dialog/K8_Start_3"); } }
			public static string K8_Start_4 { get { return Get("Missions_Dialog/K8_Start_4"); } }
			public static string K8_Win_1 { get { return Get("Missions_Dialog/K8_Win_1"); } }
			public static string K8_Win_2 { get { return Get("Missions_Dialog/K8_Win_2"); } }
			public static string K8_Win_3 { get { return Get("Missions_Dialog/K8_Win_3"); } }
			public static string K8_Win_4 { get { return Get("Missions_Dialog/K8_Win_4"); } }
			/// <summary>
			/// K9 has three Lose, four Map, five Start and three Win lines. It is the last K group
			/// before the R groups.
			/// </summary>
			public static string K9_Intro_1 { get { return Get("Missions_Dialog/K9_Intro_1"); } }
			public static string K9_Lose_1 { get { return Get("Missions_Dialog/K9_Lose_1"); } }
			public static string K9_Lose_2 { get { return Get("Missions_Dialog/K9_Lose_2"); } }
			public static string K9_Lose_3 { get { return Get("Missions_Dialog/K9_Lose_3"); } }
			public static string K9_Map_1 { get { return Get("Missions_Dialog/K9_Map_1"); } }
			public static string K9_Map_2 { get { return Get("Missions_Dialog/K9_Map_2"); } }
			public static string K9_Map_3 { get { return Get("Missions_Dialog/K9_Map_3"); } }
			public static string K9_Map_4 { get { return Get("Missions_Dialog/K9_Map_4"); } }
			public static string K9_Start_1 { get { return Get("Missions_Dialog/K9_Start_1"); } }
			public static string K9_Start_2 { get { return Get("Missions_Dialog/K9_Start_2"); } }
			public static string K9_Start_3 { get { return Get("Missions_Dialog/K9_Start_3"); } }
			public static string K9_Start_4 { get { return Get("Missions_Dialog/K9_Start_4"); } }
			public static string K9_Start_5 { get { return Get("Missions_Dialog/K9_Start_5"); } }
			/// <summary>
			/// K9 Win stops at 3.
			/// </summary>
			public static string K9_Win_1 { get { return Get("Missions_Dialog/K9_Win_1"); } }
			public static string K9_Win_2 { get { return Get("Missions_Dialog/K9_Win_2"); } }
			public static string K9_Win_3 { get { return Get("Missions_Dialog/K9_Win_3"); } }
			/// <summary>
			/// The R groups add an Expired_1 entry that no K group has. It sorts before Intro_1
			/// because "E" precedes "I". Its key is "Missions_Dialog/R1_Expired_1".
			/// </summary>
			public static string R1_Expired_1 { get { return Get("Missions_Dialog/R1_Expired_1"); } }
			public static string R1_Intro_1 { get { return Get("Missions_Dialog/R1_Intro_1"); } }
			/// <summary>
			/// R1 has three Lose lines, like most groups here.
			/// </summary>
			public static string R1_Lose_1 { get { return Get("Missions_Dialog/R1_Lose_1"); } }
			public static string R1_Lose_2 { get { return Get("Missions_Dialog/R1_Lose_2"); } }
			public static string R1_Lose_3 { get { return Get("Missions_Dialog/R1_Lose_3"); } }
			/// <summary>
			/// R1 Map runs 1 to 5.
			/// </summary>
			public static string R1_Map_1 { get { return Get("Missions_Dialog/R1_Map_1"); } }
			public static string R1_Map_2 { get { return Get("Missions_Dialog/R1_Map_2"); } }
			public static string R1_Map_3 { get { return Get("Missions_Dialog/R1_Map_3"); } }
			public static string R1_Map_4 { get { return Get("Missions_Dialog/R1_Map_4"); } }
			public static string R1_Map_5 { get { return Get("Missions_Dialog/R1_Map_5"); } }
			/// <summary>
			/// R1 Start runs 1 to 7, the longest numbered run of any kind in this class.
			/// </summary>
			public static string R1_Start_1 { get { return Get("Missions_Dialog/R1_Start_1"); } }
			public static string R1_Start_2 { get { return Get("Missions_Dialog/R1_Start_2"); } }
			public static string R1_Start_3 { get { return Get("Missions_Dialog/R1_Start_3"); } }
			public static string R1_Start_4 { get { return Get("Missions_Dialog/R1_Start_4"); } }
			public static string R1_Start_5 { get { return Get("Missions_Dialog/R1_Start_5"); } }
			public static string R1_Start_6 { get { return Get("Missions_Dialog/R1_Start_6"); } }
			public static string R1_Start_7 { get { return Get("Missions_Dialog/R1_Start_7"); } }
			/// <summary>
			/// R1 Win runs 1 to 5.
			/// </summary>
			public static string R1_Win_1 { get { return Get("Missions_Dialog/R1_Win_1"); } }
			public static string R1_Win_2 { get { return Get("Missions_Dialog/R1_Win_2"); } }
			public static string R1_Win_3 { get { return Get("Missions_Dialog/R1_Win_3"); } }
			public static string R1_Win_4 { get { return Get("Missions_Dialog/R1_Win_4"); } }
			public static string R1_Win_5 { get { return Get("Missions_Dialog/R1_Win_5"); } }
			/// <summary>
			/// R2 repeats R1's Expired_1 and Intro_1 pattern. Its Expired key is
			/// "Missions_Dialog/R2_Expired_1".
			/// </summary>
			public static string R2_Expired_1 { get { return Get("Missions_Dialog/R2_Expired_1"); } }
			public static string R2_Intro_1 { get { return Get("Missions_Dialog/R2_Intro_1"); } }
			/// <summary>
			/// R2 Lose runs 1 to 3.
			/// </summary>
			public static string R2_Lose_1 { get { return Get("Missions_Dialog/R2_Lose_1"); } }
			public static string R2_Lose_2 { get { return Get("Missions_Dialog/R2_Lose_2"); } }
			public static string R2_Lose_3 { get { return Get("Missions_Dialog/R2_Lose_3"); } }
			/// <summary>
			/// R2 Map runs 1 to 4, one fewer than R1.
			/// </summary>
			public static string R2_Map_1 { get { return Get("Missions_Dialog/R2_Map_1"); } }
			public static string R2_Map_2 { get { return Get("Missions_Dialog/R2_Map_2"); } }
			public static string R2_Map_3 { get { return Get("Missions_Dialog/R2_Map_3"); } }
			public static string R2_Map_4 { get { return Get("Missions_Dialog/R2_Map_4"); } }
			/// <summary>
			/// R2 Start runs 1 to 5 and is the last entry in the class. R2 has no Win properties
			/// here, so code for R2 cannot read a win line through this class without a new
			/// property whose literal follows the same "Missions_Dialog/&lt;name&gt;" pattern.
			/// </summary>
			public static string R2_Start_1 { get { return Get("Missions_Dialog/R2_Start_1"); } }
			public static string R2_Start_2 { get { return Get("Missions_Dialog/R2_Start_2"); } }
			public static string R2_Start_3 { get { return Get("Missions_Dialog/R2_Start_3"); } }
			public static string R2_Start_4 { get { return Get("Missions_Dialog/R2_Start_4"); } }
			public static string R2_Start_5 { get { return Get("Missions_Dialog/R2_Start_5"); } }
		}		
	}
}
