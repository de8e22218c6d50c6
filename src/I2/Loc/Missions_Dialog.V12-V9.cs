/*
 * Exposes a fixed set of mission dialog texts as read-only static string properties. Each property
 * looks up one key under the "Missions_Dialog/" prefix through ScriptLocalization.Get and returns
 * the result directly. The properties share no state and need no call order: every read is an
 * independent call with the same argument list, and only the key differs. Entries are grouped by a
 * V-number prefix and, within each group, by the Intro, Lose, Map, Start and Win suffixes with a
 * running index. Both enclosing classes are partial, so further members can be added in other
 * declarations of the same classes.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{


		static public partial class Missions_Dialog
		{
			/// <summary>
			/// The key literal is the only thing that ties a property to its text, because the
			/// property name is never read at runtime. Renaming a property leaves its lookup
			/// unchanged, while editing the string changes which entry is fetched. The compiler
			/// does not check the key, so a typo in it builds without error and only shows up in
			/// what Get returns. Callers reach these members through both class names, for example
			/// ScriptLocalization.Missions_Dialog.V12_Start_4. The V12 group in this class holds
			/// Start_4 and then Win_1 to Win_3, four entries in all.
			/// </summary>
			public static string V12_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V12_Start_4", true, 0, true, false, null, null); } } 
			/// <summary>
			/// Nothing is cached here. Each read of a property like this one makes a new call to
			/// Get, so two reads can return different strings if what Get returns changes between
			/// them. A caller that needs one stable value for a whole dialog step should read the
			/// property once into a local.
			/// </summary>
			public static string V12_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V12_Win_1", true, 0, true, false, null, null); } } 
			/// <summary>
			/// Every call in this class passes the same trailing arguments: true, 0, true, false,
			/// null, null. When adding an entry, copy them unchanged, because this shared argument
			/// list is what keeps all entries behaving alike. Only the first argument, the key,
			/// should vary from line to line.
			/// </summary>
			public static string V12_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V12_Win_2", true, 0, true, false, null, null); } } 
			/// <summary>
			/// Each property has only a getter, so assigning to one, for example
			/// Missions_Dialog.V12_Win_3 = "x", does not compile. Text can only change through
			/// whatever Get reads, never through this class.
			/// </summary>
			public static string V12_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V12_Win_3", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V1 entries come after V12 because the members follow ordinal order of their
			/// keys. Comparing "V12_Win_3" with "V1_Intro_1", the first difference is the third
			/// character: '2' (code 50) against '_' (code 95), so V12 sorts first. The V1 group
			/// holds Intro_1, Lose_1 to Lose_4, Map_1 to Map_8, Start_1 to Start_5 and Win_1 to
			/// Win_4, which makes 22 entries. Within every group the suffixes appear in the
			/// alphabetical order Intro, Lose, Map, Start, Win.
			/// </summary>
			public static string V1_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Intro_1", true, 0, true, false, null, null); } } 
			public static string V1_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Lose_1", true, 0, true, false, null, null); } } 
			public static string V1_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Lose_2", true, 0, true, false, null, null); } } 
			public static string V1_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Lose_3", true, 0, true, false, null, null); } } 
			public static string V1_Lose_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Lose_4", true, 0, true, false, null, null); } } 
			/// <summary>
			/// Map_1 to Map_8 is the longest Map series in this class; every other group stops at
			/// Map_6 or earlier. Numbers in a series run from 1 without gaps. A new entry takes the
			/// next free number, and its key string must carry the same number as the property
			/// name.
			/// </summary>
			public static string V1_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Map_1", true, 0, true, false, null, null); } } 
			public static string V1_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Map_2", true, 0, true, false, null, null); } } 
			public static string V1_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Map_3", true, 0, true, false, null, null); } } 
			public static string V1_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Map_4", true, 0, true, false, null, null); } } 
			public static string V1_Map_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Map_5", true, 0, true, false, null, null); } } 
			public static string V1_Map_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Map_6", true, 0, true, false, null, null); } } 
			public static string V1_Map_7{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Map_7", true, 0, true, false, null, null); } } 
			public static string V1_Map_8{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Map_8", true, 0, true, false, null, null); } } 
			/// <summary>
			/// When inserting into a series, place the line by key order rather than at the end of
			/// the class. For example, a new V1_Start_6 belongs directly after V1_Start_5 and
			/// before V1_Win_1. This keeps every key easy to find by eye, though the compiler does
			/// not require any order.
			/// </summary>
			public static string V1_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Start_1", true, 0, true, false, null, null); } } 
			public static string V1_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Start_2", true, 0, true, false, null, null); } } 
			public static string V1_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Start_3", true, 0, true, false, null, null); } } 
			public static string V1_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Start_4", true, 0, true, false, null, null); } } 
			public static string V1_Start_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Start_5", true, 0, true, false, null, null); } } 
			public static string V1_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Win_1", true, 0, true, false, null, null); } } 
			public static string V1_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Win_2", true, 0, true, false, null, null); } } 
			public static string V1_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Win_3", true, 0, true, false, null, null); } } 
			public static string V1_Win_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V1_Win_4", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V2 group holds Intro_1, Lose_1 to Lose_3, Map_1 to Map_6, Start_1 to Start_8 and
			/// Win_1 to Win_5, which makes 23 entries. Property names must be unique within the
			/// class, so a duplicated name is a build error. A duplicated key string under two
			/// different names would still compile, and both properties would return the same text.
			/// </summary>
			public static string V2_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Intro_1", true, 0, true, false, null, null); } } 
			public static string V2_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Lose_1", true, 0, true, false, null, null); } } 
			public static string V2_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Lose_2", true, 0, true, false, null, null); } } 
			public static string V2_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Lose_3", true, 0, true, false, null, null); } } 
			public static string V2_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Map_1", true, 0, true, false, null, null); } } 
			public static string V2_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Map_2", true, 0, true, false, null, null); } } 
			public static string V2_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Map_3", true, 0, true, false, null, null); } } 
			public static string V2_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Map_4", true, 0, true, false, null, null); } } 
			public static string V2_Map_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Map_5", true, 0, true, false, null, null); } } 
			public static string V2_Map_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Map_6", true, 0, true, false, null, null); } } 
			/// <summary>
			/// Start_1 to Start_8 is a run of eight consecutive keys. A caller stepping through
			/// them has to name each property, since the class offers no indexer or loop over the
			/// series. Code that needs the n-th entry would have to build the key string itself and
			/// call Get with the same arguments used here.
			/// </summary>
			public static string V2_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Start_1", true, 0, true, false, null, null); } } 
			public static string V2_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Start_2", true, 0, true, false, null, null); } } 
			public static string V2_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Start_3", true, 0, true, false, null, null); } } 
			public static string V2_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Start_4", true, 0, true, false, null, null); } } 
			public static string V2_Start_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Start_5", true, 0, true, false, null, null); } } 
			public static string V2_Start_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Start_6", true, 0, true, false, null, null); } } 
			public static string V2_Start_7{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Start_7", true, 0, true, false, null, null); } } 
			public static string V2_Start_8{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Start_8", true, 0, true, false, null, null); } } 
			public static string V2_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Win_1", true, 0, true, false, null, null); } } 
			public static string V2_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Win_2", true, 0, true, false, null, null); } } 
			public static string V2_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Win_3", true, 0, true, false, null, null); } } 
			public static string V2_Win_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Win_4", true, 0, true, false, null, null); } } 
			public static string V2_Win_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V2_Win_5", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V3 group holds Intro_1, Lose_1 to Lose_3, Map_1 to Map_4, Start_1 to Start_7 and
			/// Win_1 to Win_4, which makes 19 entries.
			/// </summary>
			public static string V3_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Intro_1", true, 0, true, false, null, null); } } 
			public static string V3_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Lose_1", true, 0, true, false, null, null); } } 
			public static string V3_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Lose_2", true, 0, true, false, null, null); } } 
			public static string V3_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Lose_3", true, 0, true, false, null, null); } } 
			public static string V3_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Map_1", true, 0, true, false, null, null); } } 
			public static string V3_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Map_2", true, 0, true, false, null, null); } } 
			public static string V3_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Map_3", true, 0, true, false, null, null); } } 
			public static string V3_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Map_4", true, 0, true, false, null, null); } } 
			public static string V3_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Start_1", true, 0, true, false, null, null); } } 
			public static string V3_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Start_2", true, 0, true, false, null, null); } } 
			public static string V3_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Start_3", true, 0, true, false, null, null); } } 
			public static string V3_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Start_4", true, 0, true, false, null, null); } } 
			public static string V3_Start_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Start_5", true, 0, true, false, null, null); } } 
			public static string V3_Start_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Start_6", true, 0, true, false, null, null); } } 
			public static string V3_Start_7{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Start_7", true, 0, true, false, null, null); } } 
			public static string V3_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Win_1", true, 0, true, false, null, null); } } 
			public static string V3_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Win_2", true, 0, true, false, null, null); } } 
			public static string V3_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Win_3", true, 0, true, false, null, null); } } 
			public static string V3_Win_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V3_Win_4", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V4 group holds Intro_1, Lose_1 to Lose_4, Map_1 to Map_5, Start_1 to Start_9 and
			/// Win_1 to Win_5. At 24 entries it is the largest group in this class.
			/// </summary>
			public static string V4_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Intro_1", true, 0, true, false, null, null); } } 
			public static string V4_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Lose_1", true, 0, true, false, null, null); } } 
			public static string V4_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Lose_2", true, 0, true, false, null, null); } } 
			public static string V4_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Lose_3", true, 0, true, false, null, null); } } 
			public static string V4_Lose_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Lose_4", true, 0, true, false, null, null); } } 
			public static string V4_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Map_1", true, 0, true, false, null, null); } } 
			public static string V4_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Map_2", true, 0, true, false, null, null); } } 
			public static string V4_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Map_3", true, 0, true, false, null, null); } } 
			public static string V4_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Map_4", true, 0, true, false, null, null); } } 
			public static string V4_Map_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Map_5", true, 0, true, false, null, null); } } 
			/// <summary>
			/// Start_1 to Start_9 all use single-digit indexes, so ordinal and numeric order agree.
			/// A tenth entry would break that agreement. In ordinal order "Start_1" comes before
			/// "Start_10", since a prefix sorts first, and "Start_10" comes before "Start_2", since
			/// '1' is less than '2'. The resulting order would be Start_1, Start_10, Start_2.
			/// </summary>
			public static string V4_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_1", true, 0, true, false, null, null); } } 
			public static string V4_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_2", true, 0, true, false, null, null); } } 
			public static string V4_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_3", true, 0, true, false, null, null); } } 
			public static string V4_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_4", true, 0, true, false, null, null); } } 
			public static string V4_Start_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_5", true, 0, true, false, null, null); } } 
			public static string V4_Start_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_6", true, 0, true, false, null, null); } } 
			public static string V4_Start_7{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_7", true, 0, true, false, null, null); } } 
			public static string V4_Start_8{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_8", true, 0, true, false, null, null); } } 
			public static string V4_Start_9{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Start_9", true, 0, true, false, null, null); } } 
			public static string V4_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Win_1", true, 0, true, false, null, null); } } 
			public static string V4_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Win_2", true, 0, true, false, null, null); } } 
			public static string V4_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Win_3", true, 0, true, false, null, null); } } 
			public static string V4_Win_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Win_4", true, 0, true, false, null, null); } } 
			public static string V4_Win_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V4_Win_5", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V5 group holds Intro_1, Lose_1 to Lose_3, Map_1 to Map_6, Start_1 to Start_5 and
			/// Win_1 to Win_5, which makes 20 entries.
			/// </summary>
			public static string V5_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Intro_1", true, 0, true, false, null, null); } } 
			public static string V5_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Lose_1", true, 0, true, false, null, null); } } 
			public static string V5_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Lose_2", true, 0, true, false, null, null); } } 
			public static string V5_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Lose_3", true, 0, true, false, null, null); } } 
			public static string V5_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Map_1", true, 0, true, false, null, null); } } 
			public static string V5_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Map_2", true, 0, true, false, null, null); } } 
			public static string V5_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Map_3", true, 0, true, false, null, null); } } 
			public static string V5_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Map_4", true, 0, true, false, null, null); } } 
			public static string V5_Map_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Map_5", true, 0, true, false, null, null); } } 
			public static string V5_Map_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Map_6", true, 0, true, false, null, null); } } 
			public static string V5_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Start_1", true, 0, true, false, null, null); } } 
			public static string V5_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Start_2", true, 0, true, false, null, null); } } 
			public static string V5_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Start_3", true, 0, true, false, null, null); } } 
			public static string V5_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Start_4", true, 0, true, false, null, null); } } 
			public static string V5_Start_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Start_5", true, 0, true, false, null, null); } } 
			/// <summary>
			/// Win_1 to Win_5 reaches the highest Win index in this class, which V2 and V4 also
			/// reach. Every group from V6 onward stops at Win_3.
			/// </summary>
			public static string V5_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Win_1", true, 0, true, false, null, null); } } 
			public static string V5_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Win_2", true, 0, true, false, null, null); } } 
			public static string V5_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Win_3", true, 0, true, false, null, null); } } 
			public static string V5_Win_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Win_4", true, 0, true, false, null, null); } } 
			public static string V5_Win_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V5_Win_5", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V6 group holds Intro_1, Lose_1 to Lose_4, Map_1 to Map_5, Start_1 to Start_5 and
			/// Win_1 to Win_3, which makes 18 entries.
			/// </summary>
			public static string V6_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Intro_1", true, 0, true, false, null, null); } } 
			public static string V6_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Lose_1", true, 0, true, false, null, null); } } 
			public static string V6_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Lose_2", true, 0, true, false, null, null); } } 
			public static string V6_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Lose_3", true, 0, true, false, null, null); } } 
			public static string V6_Lose_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Lose_4", true, 0, true, false, null, null); } } 
			public static string V6_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Map_1", true, 0, true, false, null, null); } } 
			public static string V6_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Map_2", true, 0, true, false, null, null); } } 
			public static string V6_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Map_3", true, 0, true, false, null, null); } } 
			public static string V6_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Map_4", true, 0, true, false, null, null); } } 
			public static string V6_Map_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Map_5", true, 0, true, false, null, null); } } 
			public static string V6_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Start_1", true, 0, true, false, null, null); } } 
			public static string V6_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Start_2", true, 0, true, false, null, null); } } 
			public static string V6_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Start_3", true, 0, true, false, null, null); } } 
			public static string V6_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Start_4", true, 0, true, false, null, null); } } 
			public static string V6_Start_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Start_5", true, 0, true, false, null, null); } } 
			public static string V6_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Win_1", true, 0, true, false, null, null); } } 
			public static string V6_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Win_2", true, 0, true, false, null, null); } } 
			public static string V6_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V6_Win_3", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V7 group holds Intro_1, Lose_1 to Lose_3, Map_1 to Map_6, Start_1 to Start_6 and
			/// Win_1 to Win_3, which makes 19 entries.
			/// </summary>
			public static string V7_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Intro_1", true, 0, true, false, null, null); } } 
			public static string V7_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Lose_1", true, 0, true, false, null, null); } } 
			public static string V7_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Lose_2", true, 0, true, false, null, null); } } 
			public static string V7_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Lose_3", true, 0, true, false, null, null); } } 
			public static string V7_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Map_1", true, 0, true, false, null, null); } } 
			public static string V7_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Map_2", true, 0, true, false, null, null); } } 
			public static string V7_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Map_3", true, 0, true, false, null, null); } } 
			public static string V7_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Map_4", true, 0, true, false, null, null); } } 
			public static string V7_Map_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Map_5", true, 0, true, false, null, null); } } 
			public static string V7_Map_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Map_6", true, 0, true, false, null, null); } } 
			public static string V7_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Start_1", true, 0, true, false, null, null); } } 
			public static string V7_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Start_2", true, 0, true, false, null, null); } } 
			public static string V7_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Start_3", true, 0, true, false, null, null); } } 
			public static string V7_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Start_4", true, 0, true, false, null, null); } } 
			public static string V7_Start_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Start_5", true, 0, true, false, null, null); } } 
			public static string V7_Start_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Start_6", true, 0, true, false, null, null); } } 
			public static string V7_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Win_1", true, 0, true, false, null, null); } } 
			public static string V7_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Win_2", true, 0, true, false, null, null); } } 
			public static string V7_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V7_Win_3", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V8 group holds Intro_1, Lose_1 to Lose_4, Map_1 to Map_6, Start_1 to Start_4 and
			/// Win_1 to Win_3, which makes 18 entries. Its Start series is the shortest among V1 to
			/// V9.
			/// </summary>
			public static string V8_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Intro_1", true, 0, true, false, null, null); } } 
			public static string V8_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Lose_1", true, 0, true, false, null, null); } } 
			public static string V8_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Lose_2", true, 0, true, false, null, null); } } 
			public static string V8_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Lose_3", true, 0, true, false, null, null); } } 
			public static string V8_Lose_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Lose_4", true, 0, true, false, null, null); } } 
			public static string V8_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Map_1", true, 0, true, false, null, null); } } 
			public static string V8_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Map_2", true, 0, true, false, null, null); } } 
			public static string V8_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Map_3", true, 0, true, false, null, null); } } 
			public static string V8_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Map_4", true, 0, true, false, null, null); } } 
			public static string V8_Map_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Map_5", true, 0, true, false, null, null); } } 
			public static string V8_Map_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Map_6", true, 0, true, false, null, null); } } 
			public static string V8_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Start_1", true, 0, true, false, null, null); } } 
			public static string V8_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Start_2", true, 0, true, false, null, null); } } 
			public static string V8_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Start_3", true, 0, true, false, null, null); } } 
			public static string V8_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Start_4", true, 0, true, false, null, null); } } 
			public static string V8_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Win_1", true, 0, true, false, null, null); } } 
			public static string V8_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Win_2", true, 0, true, false, null, null); } } 
			public static string V8_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V8_Win_3", true, 0, true, false, null, null); } } 
			/// <summary>
			/// The V9 group holds Intro_1, Lose_1 to Lose_3, Map_1 to Map_5, Start_1 to Start_9 and
			/// Win_1 to Win_3, which makes 21 entries. Across all groups this class has 188
			/// properties, one per key.
			/// </summary>
			public static string V9_Intro_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Intro_1", true, 0, true, false, null, null); } } 
			public static string V9_Lose_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Lose_1", true, 0, true, false, null, null); } } 
			public static string V9_Lose_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Lose_2", true, 0, true, false, null, null); } } 
			public static string V9_Lose_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Lose_3", true, 0, true, false, null, null); } } 
			public static string V9_Map_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Map_1", true, 0, true, false, null, null); } } 
			public static string V9_Map_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Map_2", true, 0, true, false, null, null); } } 
			public static string V9_Map_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Map_3", true, 0, true, false, null, null); } } 
			public static string V9_Map_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Map_4", true, 0, true, false, null, null); } } 
			public static string V9_Map_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Map_5", true, 0, true, false, null, null); } } 
			/// <summary>
			/// V9 and V4 are the only groups whose Start series reaches Start_9. The ordinal-order
			/// caution given for V4 applies here too if a tenth entry is added.
			/// </summary>
			public static string V9_Start_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_1", true, 0, true, false, null, null); } } 
			public static string V9_Start_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_2", true, 0, true, false, null, null); } } 
			public static string V9_Start_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_3", true, 0, true, false, null, null); } } 
			public static string V9_Start_4{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_4", true, 0, true, false, null, null); } } 
			public static string V9_Start_5{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_5", true, 0, true, false, null, null); } } 
			public static string V9_Start_6{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_6", true, 0, true, false, null, null); } } 
			public static string V9_Start_7{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_7", true, 0, true, false, null, null); } } 
			public static string V9_Start_8{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_8", true, 0, true, false, null, null); } } 
			public static string V9_Start_9{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Start_9", true, 0, true, false, null, null); } } 
			public static string V9_Win_1{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Win_1", true, 0, true, false, null, null); } } 
			public static string V9_Win_2{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Win_2", true, 0, true, false, null, null); } } 
			/// <summary>
			/// This is the last member of the nested class. A new entry whose key sorts after
			/// "Missions_Dialog/V9_Win_3" belongs below this line. It should keep the same Get call
			/// and trailing arguments as every line above.
			/// </summary>
			public static string V9_Win_3{ get{ return ScriptLocalization.Get ("Missions_Dialog/V9_Win_3", true, 0, true, false, null, null); } } 
		} 

	} 
}
