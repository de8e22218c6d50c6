/*
 * Exposes a fixed set of dialog text entries as static read-only string properties, each of which
 * passes one term key and the flag true to Get and returns whatever Get returns. No field, cache
 * or other state lives here, so every read of a property makes a fresh Get call, and two reads of
 * the same property can differ only through Get. The class is a nested static partial, so other
 * properties of Missions_Dialog, and the Get member these accessors call without qualification,
 * can sit in other partial declarations. The entries run in ordinal string order of their names,
 * from S4_Win_3 to T2_Start_4, and the region directive has no effect on compilation.
 */
#region TranslationSources
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Missions_Dialog
		{
			/// <summary>
			/// Every key is the literal text Missions_Dialog/ followed by exactly the property's
			/// own name. For example, S4_Win_3 reads the term Missions_Dialog/S4_Win_3. The string
			/// literal, not the property name, decides what is looked up. Renaming a property
			/// leaves its lookup unchanged, while editing only the literal points an unchanged
			/// property at a different term. The second argument is the constant true for every
			/// property in this class, so all of them share whatever behavior Get attaches to that
			/// flag. S4 has only this one entry in this list.
			/// </summary>
			public static string S4_Win_3 { get { return Get ("Missions_Dialog/S4_Win_3", true); } }
			/// <summary>
			/// Within each prefix the sections appear as Intro, Lose, Map, Start, Win, which is
			/// simply their ordinal string order. Indexes count from 1, and the counts differ by
			/// group. S5 has one Intro, three Lose, five Map, five Start and five Win entries.
			/// </summary>
			public static string S5_Intro_1 { get { return Get ("Missions_Dialog/S5_Intro_1", true); } }
			public static string S5_Lose_1 { get { return Get ("Missions_Dialog/S5_Lose_1", true); } }
			public static string S5_Lose_2 { get { return Get ("Missions_Dialog/S5_Lose_2", true); } }
			public static string S5_Lose_3 { get { return Get ("Missions_Dialog/S5_Lose_3", true); } }
			public static string S5_Map_1 { get { return Get ("Missions_Dialog/S5_Map_1", true); } }
			public static string S5_Map_2 { get { return Get ("Missions_Dialog/S5_Map_2", true); } }
			public static string S5_Map_3 { get { return Get ("Missions_Dialog/S5_Map_3", true); } }
			public static string S5_Map_4 { get { return Get ("Missions_Dialog/S5_Map_4", true); } }
			public static string S5_Map_5 { get { return Get ("Missions_Dialog/S5_Map_5", true); } }
			public static string S5_Start_1 { get { return Get ("Missions_Dialog/S5_Start_1", true); } }
			public static string S5_Start_2 { get { return Get ("Missions_Dialog/S5_Start_2", true); } }
			public static string S5_Start_3 { get { return Get ("Missions_Dialog/S5_Start_3", true); } }
			public static string S5_Start_4 { get { return Get ("Missions_Dialog/S5_Start_4", true); } }
			public static string S5_Start_5 { get { return Get ("Missions_Dialog/S5_Start_5", true); } }
			public static string S5_Win_1 { get { return Get ("Missions_Dialog/S5_Win_1", true); } }
			public static string S5_Win_2 { get { return Get ("Missions_Dialog/S5_Win_2", true); } }
			public static string S5_Win_3 { get { return Get ("Missions_Dialog/S5_Win_3", true); } }
			public static string S5_Win_4 { get { return Get ("Missions_Dialog/S5_Win_4", true); } }
			public static string S5_Win_5 { get { return Get ("Missions_Dialog/S5_Win_5", true); } }
			/// <summary>
			/// The S6 group has six Map and six Start entries, against four Win and three Lose.
			/// Each getter body does nothing but return one call, so a read has no effect of its
			/// own within this class. The cost and any side effect of reading a property are those
			/// of a single Get call.
			/// </summary>
			public static string S6_Intro_1 { get { return Get ("Missions_Dialog/S6_Intro_1", true); } }
			public static string S6_Lose_1 { get { return Get ("Missions_Dialog/S6_Lose_1", true); } }
			public static string S6_Lose_2 { get { return Get ("Missions_Dialog/S6_Lose_2", true); } }
			public static string S6_Lose_3 { get { return Get ("Missions_Dialog/S6_Lose_3", true); } }
			public static string S6_Map_1 { get { return Get ("Missions_Dialog/S6_Map_1", true); } }
			public static string S6_Map_2 { get { return Get ("Missions_Dialog/S6_Map_2", true); } }
			public static string S6_Map_3 { get { return Get ("Missions_Dialog/S6_Map_3", true); } }
			public static string S6_Map_4 { get { return Get ("Missions_Dialog/S6_Map_4", true); } }
			public static string S6_Map_5 { get { return Get ("Missions_Dialog/S6_Map_5", true); } }
			public static string S6_Map_6 { get { return Get ("Missions_Dialog/S6_Map_6", true); } }
			public static string S6_Start_1 { get { return Get ("Missions_Dialog/S6_Start_1", true); } }
			public static string S6_Start_2 { get { return Get ("Missions_Dialog/S6_Start_2", true); } }
			public static string S6_Start_3 { get { return Get ("Missions_Dialog/S6_Start_3", true); } }
			public static string S6_Start_4 { get { return Get ("Missions_Dialog/S6_Start_4", true); } }
			public static string S6_Start_5 { get { return Get ("Missions_Dialog/S6_Start_5", true); } }
			public static string S6_Start_6 { get { return Get ("Missions_Dialog/S6_Start_6", true); } }
			public static string S6_Win_1 { get { return Get ("Missions_Dialog/S6_Win_1", true); } }
			public static string S6_Win_2 { get { return Get ("Missions_Dialog/S6_Win_2", true); } }
			public static string S6_Win_3 { get { return Get ("Missions_Dialog/S6_Win_3", true); } }
			public static string S6_Win_4 { get { return Get ("Missions_Dialog/S6_Win_4", true); } }
			/// <summary>
			/// A caller cannot index into these lines. Each line is a separate named property, so
			/// code that walks S7_Start_1 to S7_Start_4 must name each one. Adding S7_Start_5 means
			/// adding a property whose literal carries that new name, placed after S7_Start_4 to
			/// keep the ordinal order. S7 has three Lose, five Map, four Start and three Win
			/// entries.
			/// </summary>
			public static string S7_Intro_1 { get { return Get ("Missions_Dialog/S7_Intro_1", true); } }
			public static string S7_Lose_1 { get { return Get ("Missions_Dialog/S7_Lose_1", true); } }
			public static string S7_Lose_2 { get { return Get ("Missions_Dialog/S7_Lose_2", true); } }
			public static string S7_Lose_3 { get { return Get ("Missions_Dialog/S7_Lose_3", true); } }
			public static string S7_Map_1 { get { return Get ("Missions_Dialog/S7_Map_1", true); } }
			public static string S7_Map_2 { get { return Get ("Missions_Dialog/S7_Map_2", true); } }
			public static string S7_Map_3 { get { return Get ("Missions_Dialog/S7_Map_3", true); } }
			public static string S7_Map_4 { get { return Get ("Missions_Dialog/S7_Map_4", true); } }
			public static string S7_Map_5 { get { return Get ("Missions_Dialog/S7_Map_5", true); } }
			public static string S7_Start_1 { get { return Get ("Missions_Dialog/S7_Start_1", true); } }
			public static string S7_Start_2 { get { return Get ("Missions_Dialog/S7_Start_2", true); } }
			public static string S7_Start_3 { get { return Get ("Missions_Dialog/S7_Start_3", true); } }
			public static string S7_Start_4 { get { return Get ("Missions_Dialog/S7_Start_4", true); } }
			public static string S7_Win_1 { get { return Get ("Missions_Dialog/S7_Win_1", true); } }
			public static string S7_Win_2 { get { return Get ("Missions_Dialog/S7_Win_2", true); } }
			public static string S7_Win_3 { get { return Get ("Missions_Dialog/S7_Win_3", true); } }
			/// <summary>
			/// S8 follows the same Intro, Lose, Map, Start, Win layout, with three Lose, four Map,
			/// five Start and three Win entries.
			/// </summary>
			public static string S8_Intro_1 { get { return Get ("Missions_Dialog/S8_Intro_1", true); } }
			public static string S8_Lose_1 { get { return Get ("Missions_Dialog/S8_Lose_1", true); } }
			public static string S8_Lose_2 { get { return Get ("Missions_Dialog/S8_Lose_2", true); } }
			public static string S8_Lose_3 { get { return Get ("Missions_Dialog/S8_Lose_3", true); } }
			public static string S8_Map_1 { get { return Get ("Missions_Dialog/S8_Map_1", true); } }
			public static string S8_Map_2 { get { return Get ("Missions_Dialog/S8_Map_2", true); } }
			public static string S8_Map_3 { get { return Get ("Missions_Dialog/S8_Map_3", true); } }
			public static string S8_Map_4 { get { return Get ("Missions_Dialog/S8_Map_4", true); } }
			public static string S8_Start_1 { get { return Get ("Missions_Dialog/S8_Start_1", true); } }
			public static string S8_Start_2 { get { return Get ("Missions_Dialog/S8_Start_2", true); } }
			public static string S8_Start_3 { get { return Get ("Missions_Dialog/S8_Start_3", true); } }
			public static string S8_Start_4 { get { return Get ("Missions_Dialog/S8_Start_4", true); } }
			public static string S8_Start_5 { get { return Get ("Missions_Dialog/S8_Start_5", true); } }
			public static string S8_Win_1 { get { return Get ("Missions_Dialog/S8_Win_1", true); } }
			public static string S8_Win_2 { get { return Get ("Missions_Dialog/S8_Win_2", true); } }
			public static string S8_Win_3 { get { return Get ("Missions_Dialog/S8_Win_3", true); } }
			/// <summary>
			/// S9 has the longest Start run among the S-numbered groups, Start_1 to Start_9, plus
			/// five Map and five Win entries. Because the list is kept in ordinal order, a tenth
			/// entry named S9_Start_10 would sort between S9_Start_1 and S9_Start_2, not after
			/// S9_Start_9.
			/// </summary>
			public static string S9_Intro_1 { get { return Get ("Missions_Dialog/S9_Intro_1", true); } }
			public static string S9_Lose_1 { get { return Get ("Missions_Dialog/S9_Lose_1", true); } }
			public static string S9_Lose_2 { get { return Get ("Missions_Dialog/S9_Lose_2", true); } }
			public static string S9_Lose_3 { get { return Get ("Missions_Dialog/S9_Lose_3", true); } }
			public static string S9_Map_1 { get { return Get ("Missions_Dialog/S9_Map_1", true); } }
			public static string S9_Map_2 { get { return Get ("Missions_Dialog/S9_Map_2", true); } }
			public static string S9_Map_3 { get { return Get ("Missions_Dialog/S9_Map_3", true); } }
			public static string S9_Map_4 { get { return Get ("Missions_Dialog/S9_Map_4", true); } }
			public static string S9_Map_5 { get { return Get ("Missions_Dialog/S9_Map_5", true); } }
			public static string S9_Start_1 { get { return Get ("Missions_Dialog/S9_Start_1", true); } }
			public static string S9_Start_2 { get { return Get ("Missions_Dialog/S9_Start_2", true); } }
			public static string S9_Start_3 { get { return Get ("Missions_Dialog/S9_Start_3", true); } }
			public static string S9_Start_4 { get { return Get ("Missions_Dialog/S9_Start_4", true); } }
			public static string S9_Start_5 { get { return Get ("Missions_Dialog/S9_Start_5", true); } }
			public static string S9_Start_6 { get { return Get ("Missions_Dialog/S9_Start_6", true); } }
			public static string S9_Start_7 { get { return Get ("Missions_Dialog/S9_Start_7", true); } }
			public static string S9_Start_8 { get { return Get ("Missions_Dialog/S9_Start_8", true); } }
			public static string S9_Start_9 { get { return Get ("Missions_Dialog/S9_Start_9", true); } }
			public static string S9_Win_1 { get { return Get ("Missions_Dialog/S9_Win_1", true); } }
			public static string S9_Win_2 { get { return Get ("Missions_Dialog/S9_Win_2", true); } }
			public static string S9_Win_3 { get { return Get ("Missions_Dialog/S9_Win_3", true); } }
			public static string S9_Win_4 { get { return Get ("Missions_Dialog/S9_Win_4", true); } }
			public static string S9_Win_5 { get { return Get ("Missions_Dialog/S9_Win_5", true); } }
			/// <summary>
			/// SZ1 comes after S9 because in an ordinal comparison the character 9 (0x39) sorts
			/// before Z (0x5A). Inside SZ1, BattleDia comes before Battle_Lord because D (0x44)
			/// sorts before the underscore (0x5F). The BattleDia entries run from 1 to 5.
			/// </summary>
			public static string SZ1_BattleDia_1 { get { return Get ("Missions_Dialog/SZ1_BattleDia_1", true); } }
			public static string SZ1_BattleDia_2 { get { return Get ("Missions_Dialog/SZ1_BattleDia_2", true); } }
			public static string SZ1_BattleDia_3 { get { return Get ("Missions_Dialog/SZ1_BattleDia_3", true); } }
			public static string SZ1_BattleDia_4 { get { return Get ("Missions_Dialog/SZ1_BattleDia_4", true); } }
			public static string SZ1_BattleDia_5 { get { return Get ("Missions_Dialog/SZ1_BattleDia_5", true); } }
			/// <summary>
			/// These two, SZ1_Battle_Lord_Death and SZ1_Battle_Lord_Win, are the only properties in
			/// this class whose names do not end in a numeric index. Code that builds names by
			/// appending a number will never reach them.
			/// </summary>
			public static string SZ1_Battle_Lord_Death { get { return Get ("Missions_Dialog/SZ1_Battle_Lord_Death", true); } }
			public static string SZ1_Battle_Lord_Win { get { return Get ("Missions_Dialog/SZ1_Battle_Lord_Win", true); } }
			public static string SZ1_Intro_1 { get { return Get ("Missions_Dialog/SZ1_Intro_1", true); } }
			/// <summary>
			/// LoseBattle sorts ahead of Lose_ because B (0x42) is less than the underscore. Its
			/// thirteen entries follow string order, not numeric order. SZ1_LoseBattle_1 is a
			/// prefix of SZ1_LoseBattle_10, so _1 comes first. _10 through _13 then come before _2,
			/// because at the first differing character 1 is less than 2. So the sequence reads 1,
			/// 10, 11, 12, 13, 2, 3 and so on up to 9.
			/// </summary>
			public static string SZ1_LoseBattle_1 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_1", true); } }
			public static string SZ1_LoseBattle_10 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_10", true); } }
			public static string SZ1_LoseBattle_11 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_11", true); } }
			public static string SZ1_LoseBattle_12 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_12", true); } }
			public static string SZ1_LoseBattle_13 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_13", true); } }
			public static string SZ1_LoseBattle_2 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_2", true); } }
			public static string SZ1_LoseBattle_3 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_3", true); } }
			public static string SZ1_LoseBattle_4 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_4", true); } }
			public static string SZ1_LoseBattle_5 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_5", true); } }
			public static string SZ1_LoseBattle_6 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_6", true); } }
			public static string SZ1_LoseBattle_7 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_7", true); } }
			public static string SZ1_LoseBattle_8 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_8", true); } }
			public static string SZ1_LoseBattle_9 { get { return Get ("Missions_Dialog/SZ1_LoseBattle_9", true); } }
			/// <summary>
			/// The Lose group uses the same indexes 1 to 13 as LoseBattle and follows the same 1,
			/// 10 to 13, then 2 to 9 order. The two groups do not collide, because every literal
			/// embeds a different property name. No key string appears twice among these
			/// properties. The compiler rejects two properties with the same name even across
			/// partial declarations, but it would not catch two properties sharing one literal.
			/// </summary>
			public static string SZ1_Lose_1 { get { return Get ("Missions_Dialog/SZ1_Lose_1", true); } }
			public static string SZ1_Lose_10 { get { return Get ("Missions_Dialog/SZ1_Lose_10", true); } }
			public static string SZ1_Lose_11 { get { return Get ("Missions_Dialog/SZ1_Lose_11", true); } }
			public static string SZ1_Lose_12 { get { return Get ("Missions_Dialog/SZ1_Lose_12", true); } }
			public static string SZ1_Lose_13 { get { return Get ("Missions_Dialog/SZ1_Lose_13", true); } }
			public static string SZ1_Lose_2 { get { return Get ("Missions_Dialog/SZ1_Lose_2", true); } }
			public static string SZ1_Lose_3 { get { return Get ("Missions_Dialog/SZ1_Lose_3", true); } }
			public static string SZ1_Lose_4 { get { return Get ("Missions_Dialog/SZ1_Lose_4", true); } }
			public static string SZ1_Lose_5 { get { return Get ("Missions_Dialog/SZ1_Lose_5", true); } }
			public static string SZ1_Lose_6 { get { return Get ("Missions_Dialog/SZ1_Lose_6", true); } }
			public static string SZ1_Lose_7 { get { return Get ("Missions_Dialog/SZ1_Lose_7", true); } }
			public static string SZ1_Lose_8 { get { return Get ("Missions_Dialog/SZ1_Lose_8", true); } }
			public static string SZ1_Lose_9 { get { return Get ("Missions_Dialog/SZ1_Lose_9", true); } }
			/// <summary>
			/// SZ1 has eight Map entries, the largest Map run in this class. With single-digit
			/// indexes, string order and numeric order agree, so _1 to _8 appear in plain sequence.
			/// </summary>
			public static string SZ1_Map_1 { get { return Get ("Missions_Dialog/SZ1_Map_1", true); } }
			public static string SZ1_Map_2 { get { return Get ("Missions_Dialog/SZ1_Map_2", true); } }
			public static string SZ1_Map_3 { get { return Get ("Missions_Dialog/SZ1_Map_3", true); } }
			public static string SZ1_Map_4 { get { return Get ("Missions_Dialog/SZ1_Map_4", true); } }
			public static string SZ1_Map_5 { get { return Get ("Missions_Dialog/SZ1_Map_5", true); } }
			public static string SZ1_Map_6 { get { return Get ("Missions_Dialog/SZ1_Map_6", true); } }
			public static string SZ1_Map_7 { get { return Get ("Missions_Dialog/SZ1_Map_7", true); } }
			public static string SZ1_Map_8 { get { return Get ("Missions_Dialog/SZ1_Map_8", true); } }
			/// <summary>
			/// SZ1 has five Start entries, listed after Map because S sorts after M in ordinal
			/// comparison.
			/// </summary>
			public static string SZ1_Start_1 { get { return Get ("Missions_Dialog/SZ1_Start_1", true); } }
			public static string SZ1_Start_2 { get { return Get ("Missions_Dialog/SZ1_Start_2", true); } }
			public static string SZ1_Start_3 { get { return Get ("Missions_Dialog/SZ1_Start_3", true); } }
			public static string SZ1_Start_4 { get { return Get ("Missions_Dialog/SZ1_Start_4", true); } }
			public static string SZ1_Start_5 { get { return Get ("Missions_Dialog/SZ1_Start_5", true); } }
			/// <summary>
			/// SZ1 has seven Win entries, the most Win lines of any group here. Like every other
			/// accessor, each one passes its own Missions_Dialog/ key and true to Get.
			/// </summary>
			public static string SZ1_Win_1 { get { return Get ("Missions_Dialog/SZ1_Win_1", true); } }
			public static string SZ1_Win_2 { get { return Get ("Missions_Dialog/SZ1_Win_2", true); } }
			public static string SZ1_Win_3 { get { return Get ("Missions_Dialog/SZ1_Win_3", true); } }
			public static string SZ1_Win_4 { get { return Get ("Missions_Dialog/SZ1_Win_4", true); } }
			public static string SZ1_Win_5 { get { return Get ("Missions_Dialog/SZ1_Win_5", true); } }
			public static string SZ1_Win_6 { get { return Get ("Missions_Dialog/SZ1_Win_6", true); } }
			public static string SZ1_Win_7 { get { return Get ("Missions_Dialog/SZ1_Win_7", true); } }
			/// <summary>
			/// T1 comes after all the S and SZ1 groups because T sorts after S. T1 has one Intro,
			/// three Lose, six Map, six Start and four Win entries, in the same section order as
			/// the S groups.
			/// </summary>
			public static string T1_Intro_1 { get { return Get ("Missions_Dialog/T1_Intro_1", true); } }
			public static string T1_Lose_1 { get { return Get ("Missions_Dialog/T1_Lose_1", true); } }
			public static string T1_Lose_2 { get { return Get ("Missions_Dialog/T1_Lose_2", true); } }
			public static string T1_Lose_3 { get { return Get ("Missions_Dialog/T1_Lose_3", true); } }
			public static string T1_Map_1 { get { return Get ("Missions_Dialog/T1_Map_1", true); } }
			public static string T1_Map_2 { get { return Get ("Missions_Dialog/T1_Map_2", true); } }
			public static string T1_Map_3 { get { return Get ("Missions_Dialog/T1_Map_3", true); } }
			public static string T1_Map_4 { get { return Get ("Missions_Dialog/T1_Map_4", true); } }
			public static string T1_Map_5 { get { return Get ("Missions_Dialog/T1_Map_5", true); } }
			public static string T1_Map_6 { get { return Get ("Missions_Dialog/T1_Map_6", true); } }
			public static string T1_Start_1 { get { return Get ("Missions_Dialog/T1_Start_1", true); } }
			public static string T1_Start_2 { get { return Get ("Missions_Dialog/T1_Start_2", true); } }
			public static string T1_Start_3 { get { return Get ("Missions_Dialog/T1_Start_3", true); } }
			public static string T1_Start_4 { get { return Get ("Missions_Dialog/T1_Start_4", true); } }
			public static string T1_Start_5 { get { return Get ("Missions_Dialog/T1_Start_5", true); } }
			public static string T1_Start_6 { get { return Get ("Missions_Dialog/T1_Start_6", true); } }
			public static string T1_Win_1 { get { return Get ("Missions_Dialog/T1_Win_1", true); } }
			public static string T1_Win_2 { get { return Get ("Missions_Dialog/T1_Win_2", true); } }
			public static string T1_Win_3 { get { return Get ("Missions_Dialog/T1_Win_3", true); } }
			public static string T1_Win_4 { get { return Get ("Missions_Dialog/T1_Win_4", true); } }
			/// <summary>
			/// T2 brings the usual Intro and three Lose entries, followed by five Map entries. The
			/// sections shown for T2 are Intro, Lose, Map and Start only, so no T2 property exists
			/// in this declaration for a Win section.
			/// </summary>
			public static string T2_Intro_1 { get { return Get ("Missions_Dialog/T2_Intro_1", true); } }
			public static string T2_Lose_1 { get { return Get ("Missions_Dialog/T2_Lose_1", true); } }
			public static string T2_Lose_2 { get { return Get ("Missions_Dialog/T2_Lose_2", true); } }
			public static string T2_Lose_3 { get { return Get ("Missions_Dialog/T2_Lose_3", true); } }
			public static string T2_Map_1 { get { return Get ("Missions_Dialog/T2_Map_1", true); } }
			public static string T2_Map_2 { get { return Get ("Missions_Dialog/T2_Map_2", true); } }
			public static string T2_Map_3 { get { return Get ("Missions_Dialog/T2_Map_3", true); } }
			public static string T2_Map_4 { get { return Get ("Missions_Dialog/T2_Map_4", true); } }
			public static string T2_Map_5 { get { return Get ("Missions_Dialog/T2_Map_5", true); } }
			/// <summary>
			/// T2 has four Start entries, each following the same pattern of name-matched key plus
			/// the true flag.
			/// </summary>
			public static string T2_Start_1 { get { return Get ("Missions_Dialog/T2_Start_1", true); } }
			public static string T2_Start_2 { get { return Get ("Missions_Dialog/T2_Start_2", true); } }
			public static string T2_Start_3 { get { return Get ("Missions_Dialog/T2_Start_3", true); } }
			/// <summary>
			/// T2_Start_4 is the last accessor of this declaration. A new entry that sorts after
			/// it, such as any T2_Win or T3 name, would go after this line to keep the ordinal
			/// order used throughout the class.
			/// </summary>
			public static string T2_Start_4 { get { return Get ("Missions_Dialog/T2_Start_4", true); } }
		}
	}
}
#endregion
