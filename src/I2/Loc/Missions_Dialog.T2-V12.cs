/*
 * Exposes mission dialog text as static read-only string properties, each of which fetches one
 * localization term by a fixed key and returns whatever ScriptLocalization.Get gives back. Every
 * key is the prefix Missions_Dialog, a slash, and the property's own name, so T3_Map_2 asks for
 * Missions_Dialog/T3_Map_2. Nothing is stored here, so properties can be read in any order and any
 * number of times. The properties are listed in character-by-character order of their names. Both
 * enclosing classes are partial, so other declarations of the same classes can add members beside
 * these.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Missions_Dialog
		{
			/// <summary>
			/// Each property below has a getter and no backing field. The string is looked up again
			/// on every read rather than once when the class loads. A caller that keeps the
			/// returned string holds that one result and does not see what a later read would
			/// return.
			/// </summary>
			public static string T2_Win_1
			{
				// There is no setter, so callers can only read. Assigning to T2_Win_1 or any of
				// its neighbours fails to compile rather than changing the text.
				get
				{
					// The key is a plain string literal and is not built from the property name at
					// run time, so the compiler cannot catch it drifting from the name. Renaming
					// T2_Win_1 without editing this literal would still ask for
					// Missions_Dialog/T2_Win_1. The six arguments after the key are the same
					// literals, true, 0, true, false, null, null, in every getter in this class.
					// Changing how one term is fetched means editing only that call; changing all
					// of them means editing every one.
					return ScriptLocalization.Get("Missions_Dialog/T2_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string T2_Win_2
			{
				get
				{
					// Neighbouring properties differ only in the digits at the end of the name and
					// key, here 2 in place of 1. When adding an entry by copying one, change both
					// the name and the literal. Otherwise two properties return the same term, or
					// a property's name no longer says which term it reads.
					return ScriptLocalization.Get("Missions_Dialog/T2_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string T2_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T2_Win_3", true, 0, true, false, null, null);
				}
			}

			public static string T3_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Intro_1", true, 0, true, false, null, null);
				}
			}

			public static string T3_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string T3_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string T3_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Lose_3", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The Map entries for T3 run from 1 to 5. Each one is a separate term, so showing all
			/// five means reading five properties, one Get call each.
			/// </summary>
			public static string T3_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string T3_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string T3_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string T3_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Map_4", true, 0, true, false, null, null);
				}
			}

			public static string T3_Map_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Map_5", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T3's Start group holds four entries. Start sorts after Map because S follows M, so
			/// the Start entries of each prefix sit between its Map and Win entries.
			/// </summary>
			public static string T3_Start_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Start_1", true, 0, true, false, null, null);
				}
			}

			public static string T3_Start_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Start_2", true, 0, true, false, null, null);
				}
			}

			public static string T3_Start_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Start_3", true, 0, true, false, null, null);
				}
			}

			public static string T3_Start_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Start_4", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T3's Win group has five entries, Win_1 to Win_5, and it closes the T3 block.
			/// </summary>
			public static string T3_Win_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string T3_Win_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string T3_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Win_3", true, 0, true, false, null, null);
				}
			}

			public static string T3_Win_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Win_4", true, 0, true, false, null, null);
				}
			}

			public static string T3_Win_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T3_Win_5", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The T4 block has the same shape as T3 with different counts: Intro 1, Lose 1 to 3,
			/// Map 1 to 4, Start 1 to 5 and Win 1 to 3. The key prefix changes from T3 to T4, and
			/// so does the property name. Each getter is otherwise the same call.
			/// </summary>
			public static string T4_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Intro_1", true, 0, true, false, null, null);
				}
			}

			public static string T4_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string T4_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string T4_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Lose_3", true, 0, true, false, null, null);
				}
			}

			public static string T4_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string T4_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string T4_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string T4_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Map_4", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T4's Start group runs from 1 to 5, one more than T3's. A loop that reads these by
			/// index has to use each prefix's own count, because the counts differ between blocks.
			/// </summary>
			public static string T4_Start_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Start_1", true, 0, true, false, null, null);
				}
			}

			public static string T4_Start_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Start_2", true, 0, true, false, null, null);
				}
			}

			public static string T4_Start_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Start_3", true, 0, true, false, null, null);
				}
			}

			public static string T4_Start_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Start_4", true, 0, true, false, null, null);
				}
			}

			public static string T4_Start_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Start_5", true, 0, true, false, null, null);
				}
			}

			public static string T4_Win_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string T4_Win_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string T4_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T4_Win_3", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T5 begins with Intro_1, then has Lose 1 to 3, Map 1 to 5, Start 1 to 5 and Win 1 to
			/// 3. That gives 17 properties, each reading the Missions_Dialog key that matches its
			/// own name.
			/// </summary>
			public static string T5_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Intro_1", true, 0, true, false, null, null);
				}
			}

			public static string T5_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string T5_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string T5_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Lose_3", true, 0, true, false, null, null);
				}
			}

			public static string T5_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string T5_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string T5_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string T5_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Map_4", true, 0, true, false, null, null);
				}
			}

			public static string T5_Map_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Map_5", true, 0, true, false, null, null);
				}
			}

			public static string T5_Start_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Start_1", true, 0, true, false, null, null);
				}
			}

			public static string T5_Start_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Start_2", true, 0, true, false, null, null);
				}
			}

			public static string T5_Start_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Start_3", true, 0, true, false, null, null);
				}
			}

			public static string T5_Start_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Start_4", true, 0, true, false, null, null);
				}
			}

			public static string T5_Start_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Start_5", true, 0, true, false, null, null);
				}
			}

			public static string T5_Win_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string T5_Win_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string T5_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T5_Win_3", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The T6 block has Intro 1, Lose 1 to 3, Map 1 to 4, Start 1 to 8 and Win 1 to 4.
			/// </summary>
			public static string T6_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Intro_1", true, 0, true, false, null, null);
				}
			}

			public static string T6_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string T6_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string T6_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Lose_3", true, 0, true, false, null, null);
				}
			}

			public static string T6_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string T6_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string T6_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string T6_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Map_4", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T6's eight Start entries are the most of any T2 to T6 group in this class. All
			/// digits here are single, so listing order matches numeric order, 1 through 8.
			/// </summary>
			public static string T6_Start_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Start_1", true, 0, true, false, null, null);
				}
			}

			public static string T6_Start_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Start_2", true, 0, true, false, null, null);
				}
			}

			public static string T6_Start_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Start_3", true, 0, true, false, null, null);
				}
			}

			public static string T6_Start_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Start_4", true, 0, true, false, null, null);
				}
			}

			public static string T6_Start_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Start_5", true, 0, true, false, null, null);
				}
			}

			public static string T6_Start_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Start_6", true, 0, true, false, null, null);
				}
			}

			public static string T6_Start_7
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Start_7", true, 0, true, false, null, null);
				}
			}

			public static string T6_Start_8
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Start_8", true, 0, true, false, null, null);
				}
			}

			public static string T6_Win_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string T6_Win_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string T6_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Win_3", true, 0, true, false, null, null);
				}
			}

			public static string T6_Win_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T6_Win_4", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T7 is the only prefix here with a BattleDia group, holding entries 1 to 7. It comes
			/// before T7_Intro_1 because B sorts before I. So for T7 the first property is not the
			/// Intro one, unlike the other lettered blocks.
			/// </summary>
			public static string T7_BattleDia_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_BattleDia_1", true, 0, true, false, null, null);
				}
			}

			public static string T7_BattleDia_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_BattleDia_2", true, 0, true, false, null, null);
				}
			}

			public static string T7_BattleDia_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_BattleDia_3", true, 0, true, false, null, null);
				}
			}

			public static string T7_BattleDia_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_BattleDia_4", true, 0, true, false, null, null);
				}
			}

			public static string T7_BattleDia_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_BattleDia_5", true, 0, true, false, null, null);
				}
			}

			public static string T7_BattleDia_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_BattleDia_6", true, 0, true, false, null, null);
				}
			}

			public static string T7_BattleDia_7
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_BattleDia_7", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T7's single Intro entry follows its seven BattleDia entries.
			/// </summary>
			public static string T7_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Intro_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T7's Lose group runs from 1 to 6. That is twice the three Lose entries of T3 to T6,
			/// TUT1, V10, V11 and V12.
			/// </summary>
			public static string T7_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string T7_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string T7_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Lose_3", true, 0, true, false, null, null);
				}
			}

			public static string T7_Lose_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Lose_4", true, 0, true, false, null, null);
				}
			}

			public static string T7_Lose_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Lose_5", true, 0, true, false, null, null);
				}
			}

			public static string T7_Lose_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Lose_6", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T7's Map group has six entries, Map_1 through Map_6.
			/// </summary>
			public static string T7_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string T7_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string T7_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string T7_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Map_4", true, 0, true, false, null, null);
				}
			}

			public static string T7_Map_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Map_5", true, 0, true, false, null, null);
				}
			}

			public static string T7_Map_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Map_6", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T7's Start group has ten entries, the only Start group here that reaches two digits.
			/// </summary>
			public static string T7_Start_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T7_Start_10 sits between Start_1 and Start_2 because names are compared character by
			/// character. After the shared prefix T7_Start_1, the name Start_10 still has a 0 while
			/// Start_1 has ended, so Start_10 comes right after Start_1 and before Start_2. The
			/// order in this class does not affect behaviour. Code that wants the lines in numeric
			/// order must put them in that order itself.
			/// </summary>
			public static string T7_Start_10
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_10", true, 0, true, false, null, null);
				}
			}

			public static string T7_Start_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_2", true, 0, true, false, null, null);
				}
			}

			public static string T7_Start_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_3", true, 0, true, false, null, null);
				}
			}

			public static string T7_Start_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_4", true, 0, true, false, null, null);
				}
			}

			public static string T7_Start_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_5", true, 0, true, false, null, null);
				}
			}

			public static string T7_Start_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_6", true, 0, true, false, null, null);
				}
			}

			public static string T7_Start_7
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_7", true, 0, true, false, null, null);
				}
			}

			public static string T7_Start_8
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_8", true, 0, true, false, null, null);
				}
			}

			public static string T7_Start_9
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Start_9", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// T7's Win group runs from 1 to 7 and ends the T7 block, which holds 37 properties in
			/// all.
			/// </summary>
			public static string T7_Win_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string T7_Win_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string T7_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Win_3", true, 0, true, false, null, null);
				}
			}

			public static string T7_Win_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Win_4", true, 0, true, false, null, null);
				}
			}

			public static string T7_Win_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Win_5", true, 0, true, false, null, null);
				}
			}

			public static string T7_Win_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Win_6", true, 0, true, false, null, null);
				}
			}

			public static string T7_Win_7
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/T7_Win_7", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The TUT1 entries come after every T-number block. At their second character, U sorts
			/// after the digits 2 to 7, so TUT1 follows T7 rather than coming before T2. Their keys
			/// use the same Missions_Dialog prefix and the same call as the rest.
			/// </summary>
			public static string TUT1_End_10
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_10", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_11
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_11", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_12
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_12", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_13
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_13", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_14
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_14", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_15
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_15", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_16
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_16", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_17
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_17", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_18
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_18", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_19
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_19", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// TUT1's End group runs from 4 to 19, which is 16 entries. The two-digit ones, 10 to
			/// 19, come first because 1 sorts before 4. End_4 therefore appears after End_19 here.
			/// Keep that in mind when scanning for a given number.
			/// </summary>
			public static string TUT1_End_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_4", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_5", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_6", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_7
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_7", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_8
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_8", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_End_9
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_End_9", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// TUT1's Lose group has three entries and follows the End group, since L sorts after
			/// E.
			/// </summary>
			public static string TUT1_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Lose_3", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// TUT1 has Map entries 1 to 4.
			/// </summary>
			public static string TUT1_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Map_4", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// TUT1's Win group runs from 1 to 3 and ends the TUT1 block.
			/// </summary>
			public static string TUT1_Win_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_Win_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string TUT1_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/TUT1_Win_3", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The V10 entries start here, after TUT1 because V follows T. V10 has Intro 1, Lose 1
			/// to 3, Map 1 to 4, Start 1 to 3 and Win 1 to 5. That gives 16 properties, each still
			/// a separate Get call on its own key.
			/// </summary>
			public static string V10_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Intro_1", true, 0, true, false, null, null);
				}
			}

			public static string V10_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string V10_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string V10_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Lose_3", true, 0, true, false, null, null);
				}
			}

			public static string V10_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string V10_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string V10_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string V10_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Map_4", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V10's three Start entries sit between its Map and Win groups, in the same order as
			/// in the other blocks.
			/// </summary>
			public static string V10_Start_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Start_1", true, 0, true, false, null, null);
				}
			}

			public static string V10_Start_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Start_2", true, 0, true, false, null, null);
				}
			}

			public static string V10_Start_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Start_3", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V10 has five Win entries, Win_1 to Win_5.
			/// </summary>
			public static string V10_Win_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string V10_Win_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string V10_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Win_3", true, 0, true, false, null, null);
				}
			}

			public static string V10_Win_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Win_4", true, 0, true, false, null, null);
				}
			}

			public static string V10_Win_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V10_Win_5", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The V11 block follows V10 because, after the shared V1, the character 1 sorts before
			/// 0 is not true, and 0 sorts before 1. V11 has Intro 1, Lose 1 to 3, Map 1 to 6, Start
			/// 1 to 5 and Win 1 to 5.
			/// </summary>
			public static string V11_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Intro_1", true, 0, true, false, null, null);
				}
			}

			public static string V11_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string V11_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string V11_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Lose_3", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V11's Map group has six entries, Map_1 through Map_6.
			/// </summary>
			public static string V11_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string V11_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string V11_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string V11_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Map_4", true, 0, true, false, null, null);
				}
			}

			public static string V11_Map_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Map_5", true, 0, true, false, null, null);
				}
			}

			public static string V11_Map_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Map_6", true, 0, true, false, null, null);
				}
			}

			public static string V11_Start_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Start_1", true, 0, true, false, null, null);
				}
			}

			public static string V11_Start_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Start_2", true, 0, true, false, null, null);
				}
			}

			public static string V11_Start_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Start_3", true, 0, true, false, null, null);
				}
			}

			public static string V11_Start_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Start_4", true, 0, true, false, null, null);
				}
			}

			public static string V11_Start_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Start_5", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V11's Win group has five entries and ends the V11 block.
			/// </summary>
			public static string V11_Win_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Win_1", true, 0, true, false, null, null);
				}
			}

			public static string V11_Win_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Win_2", true, 0, true, false, null, null);
				}
			}

			public static string V11_Win_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Win_3", true, 0, true, false, null, null);
				}
			}

			public static string V11_Win_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Win_4", true, 0, true, false, null, null);
				}
			}

			public static string V11_Win_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V11_Win_5", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The V12 block is the last prefix in this class. It has Intro 1, Lose 1 to 3, Map 1
			/// to 6 and Start 1 to 3, and no Win group appears in this class for it.
			/// </summary>
			public static string V12_Intro_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Intro_1", true, 0, true, false, null, null);
				}
			}

			public static string V12_Lose_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Lose_1", true, 0, true, false, null, null);
				}
			}

			public static string V12_Lose_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Lose_2", true, 0, true, false, null, null);
				}
			}

			public static string V12_Lose_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Lose_3", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V12's Map entries run from 1 to 6, the same count as V11's.
			/// </summary>
			public static string V12_Map_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Map_1", true, 0, true, false, null, null);
				}
			}

			public static string V12_Map_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Map_2", true, 0, true, false, null, null);
				}
			}

			public static string V12_Map_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Map_3", true, 0, true, false, null, null);
				}
			}

			public static string V12_Map_4
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Map_4", true, 0, true, false, null, null);
				}
			}

			public static string V12_Map_5
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Map_5", true, 0, true, false, null, null);
				}
			}

			public static string V12_Map_6
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Map_6", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V12's Start entries, 1 to 3, are the last properties in the class.
			/// </summary>
			public static string V12_Start_1
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Start_1", true, 0, true, false, null, null);
				}
			}

			public static string V12_Start_2
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Start_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V12_Start_3 is the final property here. A new entry that keeps the
			/// character-by-character order goes after it only if its name sorts after V12_Start_3.
			/// Otherwise it goes at its sorted place above. Either way it needs a key literal that
			/// matches its name.
			/// </summary>
			public static string V12_Start_3
			{
				get
				{
					return ScriptLocalization.Get("Missions_Dialog/V12_Start_3", true, 0, true, false, null, null);
				}
			}
		}
	}
}
