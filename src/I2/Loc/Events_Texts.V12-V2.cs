/*
 * Exposes event texts as static string properties. Each one, on every read, passes a fixed term
 * key to ScriptLocalization.Get and returns the result. The key is "Events_Texts/" followed by the
 * property's own name, and every call uses the same six trailing arguments (true, 0, true, false,
 * null, null). Nothing is stored between reads, so each value reflects whatever the lookup
 * resolves at the moment it is read. Keys form groups per event prefix; for example, V1_Evt_2 has
 * dialog steps Dia_1 to Dia_4 and one event-level Name. Properties are declared in ordinal key
 * order.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Events_Texts
		{
			/// <summary>
			/// These V12_Evt_5 entries come before every V1 entry because of ordinal ordering.
			/// Comparing "V12_" with "V1_E", the first difference is at index 2: '2' (0x32) against
			/// '_' (0x5F), so V12 sorts first. Declaration order has no effect at runtime, but
			/// keeping new keys in the same order keeps the list searchable.
			/// </summary>
			public static string V12_Evt_5_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
			public static string V12_Evt_5_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
			public static string V12_Evt_5_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
			public static string V12_Evt_5_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }

			/// <summary>
			/// Option Opt_3 is the highest option number declared for any Dia_1 step in this class.
			/// Within an option, the Desc key precedes the Name key because 'D' sorts before 'N'.
			/// </summary>
			public static string V12_Evt_5_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
			public static string V12_Evt_5_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// A step after Dia_1 carries only numbered description lines, counted from 1. Dia_2 of
			/// this event has two of them, Desc_1 and Desc_2.
			/// </summary>
			public static string V12_Evt_5_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null); } }
			public static string V12_Evt_5_Dia_2_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_2_Desc_2", true, 0, true, false, null, null); } }

			/// <summary>
			/// Dia_3 and Dia_4 of V12_Evt_5 each have only Desc_1. Reading a line that has no
			/// property, such as V12_Evt_5_Dia_3_Desc_2, fails at compile time. A typo inside a key
			/// string still compiles and only shows up at lookup.
			/// </summary>
			public static string V12_Evt_5_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null); } }
			public static string V12_Evt_5_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null); } }
			/// <summary>
			/// The event-level Name key sorts after all of this event's Dia_ keys because 'N'
			/// follows 'D' right after the shared "V12_Evt_5_" prefix.
			/// </summary>
			public static string V12_Evt_5_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V12_Evt_5_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// V1_Evt_1 starts here. Its Dia_1 step has two description lines, Desc_1 and Desc_2,
			/// before its three options.
			/// </summary>
			public static string V1_Evt_1_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null); } }

			/// <summary>
			/// Desc_2 precedes the Opt_ keys of the same step because 'D' sorts before 'O'.
			/// Description lines therefore always sit above options within one step in this list.
			/// </summary>
			public static string V1_Evt_1_Dia_1_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null); } }
			public static string V1_Evt_1_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_1_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_1_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }

			public static string V1_Evt_1_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_1_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_1_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_2 of V1_Evt_1 has a single description line, so the number of lines per step
			/// differs from event to event and is not fixed at two.
			/// </summary>
			public static string V1_Evt_1_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null); } }

			/// <summary>
			/// Dia_3 of V1_Evt_1 has three lines, Desc_1 through Desc_3. Code that walks lines by
			/// index has to stop at the last declared number, here 3, for this step.
			/// </summary>
			public static string V1_Evt_1_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_1_Dia_3_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_3_Desc_2", true, 0, true, false, null, null); } }
			public static string V1_Evt_1_Dia_3_Desc_3 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_3_Desc_3", true, 0, true, false, null, null); } }
			public static string V1_Evt_1_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null); } }

			public static string V1_Evt_1_Dia_4_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null); } }
			/// <summary>
			/// Each read of a property like this performs a fresh lookup. A caller that reads it
			/// repeatedly pays that cost each time. A caller that copies the string keeps the text
			/// from the moment of the copy, not any later result.
			/// </summary>
			public static string V1_Evt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_1_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// V1_Evt_2 follows the same shape as V1_Evt_1: two description lines in Dia_1, then
			/// three Desc/Name option pairs.
			/// </summary>
			public static string V1_Evt_2_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_2_Dia_1_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null); } }

			public static string V1_Evt_2_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_2_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_2_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_2_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }

			public static string V1_Evt_2_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_2_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_2_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_2 and Dia_3 of V1_Evt_2 each hold one description line.
			/// </summary>
			public static string V1_Evt_2_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null); } }

			/// <summary>
			/// Dia_4 of V1_Evt_2 has two lines. Every V1 event in this class declares Dia_1 through
			/// Dia_4.
			/// </summary>
			public static string V1_Evt_2_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_2_Dia_4_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Dia_4_Desc_2", true, 0, true, false, null, null); } }
			/// <summary>
			/// Renaming this property changes only the C# member; its callers must follow, while
			/// the key literal inside stays unchanged. Editing only the literal changes which term
			/// is looked up and leaves the member name unchanged.
			/// </summary>
			public static string V1_Evt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_2_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// V1_Evt_3 begins with two Dia_1 description lines.
			/// </summary>
			public static string V1_Evt_3_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null); } }

			public static string V1_Evt_3_Dia_1_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null); } }
			public static string V1_Evt_3_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_3_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_3_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }

			public static string V1_Evt_3_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_3_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_3_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_2 of V1_Evt_3 has one line, while Dia_3 and Dia_4 each have two.
			/// </summary>
			public static string V1_Evt_3_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null); } }

			public static string V1_Evt_3_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_3_Dia_3_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_3_Desc_2", true, 0, true, false, null, null); } }
			public static string V1_Evt_3_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_3_Dia_4_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Dia_4_Desc_2", true, 0, true, false, null, null); } }

			/// <summary>
			/// V1_Evt_3_Name closes this event's group. The next prefix, V1_Evt_4, sorts after it
			/// because '3' precedes '4' at the event number position.
			/// </summary>
			public static string V1_Evt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_3_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_1 of V1_Evt_4 has only Desc_1 before its options. No V1_Evt_4_Dia_1_Desc_2
			/// property exists, so code that pairs two lines per Dia_1 cannot assume a second line
			/// here.
			/// </summary>
			public static string V1_Evt_4_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_4_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_4_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }

			public static string V1_Evt_4_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_4_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_4_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_4_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }

			/// <summary>
			/// Dia_2 of V1_Evt_4 has two lines, and Dia_3 has one.
			/// </summary>
			public static string V1_Evt_4_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_4_Dia_2_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_2_Desc_2", true, 0, true, false, null, null); } }
			public static string V1_Evt_4_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_4 of V1_Evt_4 holds Desc_1 and Desc_2.
			/// </summary>
			public static string V1_Evt_4_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null); } }

			public static string V1_Evt_4_Dia_4_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Dia_4_Desc_2", true, 0, true, false, null, null); } }
			public static string V1_Evt_4_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_4_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// V1_Evt_5 returns to two Dia_1 description lines before its three options.
			/// </summary>
			public static string V1_Evt_5_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_5_Dia_1_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null); } }

			public static string V1_Evt_5_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_5_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_5_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_5_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }

			public static string V1_Evt_5_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_5_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_2 of V1_Evt_5 has two lines and Dia_3 has one. The line count for each step must
			/// be read from the declared properties.
			/// </summary>
			public static string V1_Evt_5_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_5_Dia_2_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_2_Desc_2", true, 0, true, false, null, null); } }

			public static string V1_Evt_5_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_4 of V1_Evt_5 holds two lines, followed by the event-level Name.
			/// </summary>
			public static string V1_Evt_5_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_5_Dia_4_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Dia_4_Desc_2", true, 0, true, false, null, null); } }
			public static string V1_Evt_5_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_5_Name", true, 0, true, false, null, null); } }

			/// <summary>
			/// V1_Evt_6 also opens with two Dia_1 description lines and three option pairs.
			/// </summary>
			public static string V1_Evt_6_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_1_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_6_Dia_1_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_1_Desc_2", true, 0, true, false, null, null); } }
			public static string V1_Evt_6_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_6_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }

			public static string V1_Evt_6_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_6_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
			public static string V1_Evt_6_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
			public static string V1_Evt_6_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }

			/// <summary>
			/// Dia_2, Dia_3 and Dia_4 of V1_Evt_6 each declare only Desc_1.
			/// </summary>
			public static string V1_Evt_6_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_2_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_6_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_3_Desc_1", true, 0, true, false, null, null); } }
			public static string V1_Evt_6_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Dia_4_Desc_1", true, 0, true, false, null, null); } }
			/// <summary>
			/// V1_Evt_6_Name is the last V1 key. The V2 keys follow because, after "V", '1' sorts
			/// before '2'. V12 was placed at the top because its third character, '2', sorts before
			/// '_'.
			/// </summary>
			public static string V1_Evt_6_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V1_Evt_6_Name", true, 0, true, false, null, null); } }

			/// <summary>
			/// V2_Evt_1 uses the same layout as the V1 events: two Dia_1 lines and options Opt_1 to
			/// Opt_3, each with Desc then Name.
			/// </summary>
			public static string V2_Evt_1_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_1_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }

			public static string V2_Evt_1_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }

			/// <summary>
			/// Dia_2 and Dia_3 of V2_Evt_1 have one line each, and Dia_4 has two.
			/// </summary>
			public static string V2_Evt_1_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_1_Dia_4_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null); } }

			public static string V2_Evt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_1_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// V2_Evt_2 opens with two Dia_1 description lines.
			/// </summary>
			public static string V2_Evt_2_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_1_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }

			public static string V2_Evt_2_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }

			public static string V2_Evt_2_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// V2_Evt_2 has two lines in each of Dia_2 and Dia_3.
			/// </summary>
			public static string V2_Evt_2_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_2_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_2_Desc_2", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null); } }

			public static string V2_Evt_2_Dia_3_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_3_Desc_2", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_4 of V2_Evt_2 holds three lines, Desc_1 to Desc_3. This matches V1_Evt_1_Dia_3
			/// as the largest line count for one step in this class.
			/// </summary>
			public static string V2_Evt_2_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_4_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_4_Desc_2", true, 0, true, false, null, null); } }
			public static string V2_Evt_2_Dia_4_Desc_3 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Dia_4_Desc_3", true, 0, true, false, null, null); } }

			/// <summary>
			/// V2_Evt_2_Name closes the group. Like every Name key here, it is a separate term from
			/// the Opt_n_Name keys, which label individual options.
			/// </summary>
			public static string V2_Evt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_2_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// V2_Evt_3 opens with two Dia_1 description lines and three option pairs.
			/// </summary>
			public static string V2_Evt_3_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_3_Dia_1_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null); } }
			public static string V2_Evt_3_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }

			public static string V2_Evt_3_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
			public static string V2_Evt_3_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
			public static string V2_Evt_3_Dia_1_Opt_2_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
			public static string V2_Evt_3_Dia_1_Opt_3_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }

			public static string V2_Evt_3_Dia_1_Opt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_2 and Dia_3 of V2_Evt_3 have one line each, and Dia_4 has two.
			/// </summary>
			public static string V2_Evt_3_Dia_2_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_3_Dia_3_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_3_Dia_4_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null); } }

			public static string V2_Evt_3_Dia_4_Desc_2 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Dia_4_Desc_2", true, 0, true, false, null, null); } }
			public static string V2_Evt_3_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_3_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// Dia_1 of V2_Evt_4 has only Desc_1, as in V1_Evt_4, so its options follow directly
			/// after one description line.
			/// </summary>
			public static string V2_Evt_4_Dia_1_Desc_1 { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null); } }
			public static string V2_Evt_4_Dia_1_Opt_1_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }

			public static string V2_Evt_4_Dia_1_Opt_1_Name { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
			/// <summary>
			/// This getter uses the same key prefix and the same six trailing arguments as every
			/// other member. Giving one term a different lookup behaviour means changing only that
			/// getter's call; the sibling properties keep theirs.
			/// </summary>
			public static string V2_Evt_4_Dia_1_Opt_2_Desc { get { return I2.Loc.ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
		}
	}
}
