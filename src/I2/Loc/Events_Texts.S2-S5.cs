/*
 * Exposes localized event texts as read-only static string properties. Each property passes a
 * fixed key, "Events_Texts/" followed by its own name, to ScriptLocalization.Get and returns the
 * result. Nothing is stored, so every read repeats the lookup, and a caller that keeps the
 * returned string holds only the value from that moment. Keys follow one pattern: a season-like S
 * number, an Evt number, a Name entry, and Dia entries that carry numbered Desc lines plus, under
 * Dia_1, Opt Name and Desc pairs. Entries run in ordinal key order from S2 event 5 to S5 event 1.
 */
using UnityEngine;

namespace I2.Loc
{
	#region Code Generation
	public static partial class ScriptLocalization
	{	
		public static partial class Events_Texts
		{
			/// <summary>
			/// The key literal is separate from the property name. Renaming the property leaves the
			/// fetched term unchanged, while editing the string silently switches to another term,
			/// so both are kept identical by hand. For example, this property reads
			/// "Events_Texts/S2_Evt_5_Dia_4_Desc_1".
			/// </summary>
			public static string S2_Evt_5_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_4_Desc_1"); } }
			/// <summary>
			/// Each event's Name entry sorts after all of its Dia entries because "N" follows "D"
			/// in ordinal order. That is why the Name entry closes the group for S2 event 5 here,
			/// and why it closes every later event group as well.
			/// </summary>
			public static string S2_Evt_5_Name { get{ return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Name"); } }
			/// <summary>
			/// S3 event 1 opens with a single description line for dialogue 1. The three option
			/// pairs of that same dialogue follow it, because "Dia_1_Opt" sorts after "Dia_1_Desc".
			/// </summary>
			public static string S3_Evt_1_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_1_Desc_1"); } }
			/// <summary>
			/// Within each option number, the Desc key comes before the Name key (D before N). In
			/// every event from S3 to S5 below, options appear only under Dia_1, numbered Opt_1 to
			/// Opt_3, each with exactly one Desc and one Name.
			/// </summary>
			public static string S3_Evt_1_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_1_Opt_1_Desc"); } }
			public static string S3_Evt_1_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_1_Opt_1_Name"); } }
			public static string S3_Evt_1_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_1_Opt_2_Desc"); } }
			public static string S3_Evt_1_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_1_Opt_2_Name"); } }
			public static string S3_Evt_1_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_1_Opt_3_Desc"); } }
			public static string S3_Evt_1_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_1_Opt_3_Name"); } }
			/// <summary>
			/// Dialogues 2 to 4 hold text lines only, with no options. In S3 event 1, dialogue 3
			/// has two lines (Desc_1 and Desc_2), while dialogues 2 and 4 each have one, so the
			/// number of Desc lines varies from dialogue to dialogue.
			/// </summary>
			public static string S3_Evt_1_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_2_Desc_1"); } }
			public static string S3_Evt_1_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_3_Desc_1"); } }
			public static string S3_Evt_1_Dia_3_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_3_Desc_2"); } }
			public static string S3_Evt_1_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Dia_4_Desc_1"); } }
			/// <summary>
			/// The key for this Name entry is "Events_Texts/S3_Evt_1_Name", with no Dia segment,
			/// which separates event titles from dialogue text.
			/// </summary>
			public static string S3_Evt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_1_Name"); } }
			/// <summary>
			/// S3 event 2 is the one event here whose first dialogue has three description lines,
			/// Desc_1 to Desc_3. Elsewhere dialogue 1 has one or two, so code that walks Desc
			/// numbers cannot assume a fixed count per dialogue.
			/// </summary>
			public static string S3_Evt_2_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Desc_1"); } }
			public static string S3_Evt_2_Dia_1_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Desc_2"); } }
			public static string S3_Evt_2_Dia_1_Desc_3 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Desc_3"); } }
			/// <summary>
			/// Option pairs start only after all of dialogue 1's Desc lines, since "Opt" sorts
			/// after "Desc". For S3 event 2 this means the options come after Desc_3.
			/// </summary>
			public static string S3_Evt_2_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Opt_1_Desc"); } }
			public static string S3_Evt_2_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Opt_1_Name"); } }
			public static string S3_Evt_2_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Opt_2_Desc"); } }
			public static string S3_Evt_2_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Opt_2_Name"); } }
			public static string S3_Evt_2_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Opt_3_Desc"); } }
			public static string S3_Evt_2_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_1_Opt_3_Name"); } }
			/// <summary>
			/// In S3 event 2, dialogues 2 and 3 each hold two lines and dialogue 4 holds one. The
			/// counts are taken from the keys listed, not from any shared rule.
			/// </summary>
			public static string S3_Evt_2_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_2_Desc_1"); } }
			public static string S3_Evt_2_Dia_2_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_2_Desc_2"); } }
			public static string S3_Evt_2_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_3_Desc_1"); } }
			public static string S3_Evt_2_Dia_3_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_3_Desc_2"); } }
			public static string S3_Evt_2_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Dia_4_Desc_1"); } }
			public static string S3_Evt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_2_Name"); } }
			/// <summary>
			/// S3 event 3 has a single description line in each of its four dialogues, plus the
			/// usual three options under dialogue 1.
			/// </summary>
			public static string S3_Evt_3_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_1_Desc_1"); } }
			public static string S3_Evt_3_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_1_Opt_1_Desc"); } }
			public static string S3_Evt_3_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_1_Opt_1_Name"); } }
			public static string S3_Evt_3_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_1_Opt_2_Desc"); } }
			public static string S3_Evt_3_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_1_Opt_2_Name"); } }
			public static string S3_Evt_3_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_1_Opt_3_Desc"); } }
			public static string S3_Evt_3_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_1_Opt_3_Name"); } }
			public static string S3_Evt_3_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_2_Desc_1"); } }
			public static string S3_Evt_3_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_3_Desc_1"); } }
			public static string S3_Evt_3_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Dia_4_Desc_1"); } }
			public static string S3_Evt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_3_Name"); } }
			/// <summary>
			/// S3 event 4 has the same shape as S3 event 3: one line per dialogue and three option
			/// pairs under dialogue 1. A term added to one event does not appear in the other
			/// unless it is added there too.
			/// </summary>
			public static string S3_Evt_4_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_1_Desc_1"); } }
			public static string S3_Evt_4_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_1_Opt_1_Desc"); } }
			public static string S3_Evt_4_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_1_Opt_1_Name"); } }
			public static string S3_Evt_4_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_1_Opt_2_Desc"); } }
			public static string S3_Evt_4_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_1_Opt_2_Name"); } }
			public static string S3_Evt_4_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_1_Opt_3_Desc"); } }
			public static string S3_Evt_4_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_1_Opt_3_Name"); } }
			public static string S3_Evt_4_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_2_Desc_1"); } }
			public static string S3_Evt_4_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_3_Desc_1"); } }
			public static string S3_Evt_4_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Dia_4_Desc_1"); } }
			public static string S3_Evt_4_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_4_Name"); } }
			/// <summary>
			/// S3 event 5 repeats that shape again: one Desc line in each of dialogues 1 to 4, and
			/// options 1 to 3 under dialogue 1.
			/// </summary>
			public static string S3_Evt_5_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_1_Desc_1"); } }
			public static string S3_Evt_5_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_1_Opt_1_Desc"); } }
			public static string S3_Evt_5_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_1_Opt_1_Name"); } }
			public static string S3_Evt_5_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_1_Opt_2_Desc"); } }
			public static string S3_Evt_5_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_1_Opt_2_Name"); } }
			public static string S3_Evt_5_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_1_Opt_3_Desc"); } }
			public static string S3_Evt_5_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_1_Opt_3_Name"); } }
			public static string S3_Evt_5_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_2_Desc_1"); } }
			public static string S3_Evt_5_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_3_Desc_1"); } }
			public static string S3_Evt_5_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Dia_4_Desc_1"); } }
			/// <summary>
			/// Closes the S3 group. The next key starts with S4, which sorts after every S3 key, so
			/// S4 entries follow.
			/// </summary>
			public static string S3_Evt_5_Name { get{ return ScriptLocalization.Get("Events_Texts/S3_Evt_5_Name"); } }
			/// <summary>
			/// S4 event 1 gives dialogue 1 two lines before its options. Dialogue 3 also has two
			/// lines, while dialogues 2 and 4 have one each.
			/// </summary>
			public static string S4_Evt_1_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_1_Desc_1"); } }
			public static string S4_Evt_1_Dia_1_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_1_Desc_2"); } }
			public static string S4_Evt_1_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_1_Opt_1_Desc"); } }
			public static string S4_Evt_1_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_1_Opt_1_Name"); } }
			public static string S4_Evt_1_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_1_Opt_2_Desc"); } }
			public static string S4_Evt_1_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_1_Opt_2_Name"); } }
			public static string S4_Evt_1_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_1_Opt_3_Desc"); } }
			public static string S4_Evt_1_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_1_Opt_3_Name"); } }
			public static string S4_Evt_1_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_2_Desc_1"); } }
			public static string S4_Evt_1_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_3_Desc_1"); } }
			public static string S4_Evt_1_Dia_3_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_3_Desc_2"); } }
			public static string S4_Evt_1_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Dia_4_Desc_1"); } }
			public static string S4_Evt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_1_Name"); } }
			/// <summary>
			/// S4 event 2 has two lines in dialogues 1, 3 and 4, and one line in dialogue 2. It is
			/// the only event here with a second line in dialogue 4 besides S5 event 1.
			/// </summary>
			public static string S4_Evt_2_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_1_Desc_1"); } }
			public static string S4_Evt_2_Dia_1_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_1_Desc_2"); } }
			public static string S4_Evt_2_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_1_Opt_1_Desc"); } }
			public static string S4_Evt_2_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_1_Opt_1_Name"); } }
			public static string S4_Evt_2_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_1_Opt_2_Desc"); } }
			public static string S4_Evt_2_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_1_Opt_2_Name"); } }
			public static string S4_Evt_2_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_1_Opt_3_Desc"); } }
			public static string S4_Evt_2_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_1_Opt_3_Name"); } }
			public static string S4_Evt_2_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_2_Desc_1"); } }
			public static string S4_Evt_2_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_3_Desc_1"); } }
			public static string S4_Evt_2_Dia_3_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_3_Desc_2"); } }
			/// <summary>
			/// Dialogue 4 of S4 event 2 continues with Desc_2, so its key is
			/// "Events_Texts/S4_Evt_2_Dia_4_Desc_2".
			/// </summary>
			public static string S4_Evt_2_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_4_Desc_1"); } }
			public static string S4_Evt_2_Dia_4_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Dia_4_Desc_2"); } }
			public static string S4_Evt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_2_Name"); } }
			/// <summary>
			/// S4 event 3 puts two lines in dialogue 1 and two in dialogue 2, and one each in
			/// dialogues 3 and 4. It is the only event here where dialogue 2 has two lines apart
			/// from S3 event 2.
			/// </summary>
			public static string S4_Evt_3_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_1_Desc_1"); } }
			public static string S4_Evt_3_Dia_1_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_1_Desc_2"); } }
			public static string S4_Evt_3_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_1_Opt_1_Desc"); } }
			public static string S4_Evt_3_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_1_Opt_1_Name"); } }
			public static string S4_Evt_3_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_1_Opt_2_Desc"); } }
			public static string S4_Evt_3_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_1_Opt_2_Name"); } }
			public static string S4_Evt_3_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_1_Opt_3_Desc"); } }
			public static string S4_Evt_3_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_1_Opt_3_Name"); } }
			/// <summary>
			/// Dialogue 2 here keeps its second line under its own key,
			/// "Events_Texts/S4_Evt_3_Dia_2_Desc_2", separate from the first line. A lookup of one
			/// line returns only that term's text.
			/// </summary>
			public static string S4_Evt_3_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_2_Desc_1"); } }
			public static string S4_Evt_3_Dia_2_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_2_Desc_2"); } }
			public static string S4_Evt_3_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_3_Desc_1"); } }
			public static string S4_Evt_3_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Dia_4_Desc_1"); } }
			public static string S4_Evt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_3_Name"); } }
			/// <summary>
			/// S4 event 4 has one description line in each dialogue and the standard three options
			/// under dialogue 1.
			/// </summary>
			public static string S4_Evt_4_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_1_Desc_1"); } }
			public static string S4_Evt_4_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_1_Opt_1_Desc"); } }
			public static string S4_Evt_4_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_1_Opt_1_Name"); } }
			public static string S4_Evt_4_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_1_Opt_2_Desc"); } }
			public static string S4_Evt_4_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_1_Opt_2_Name"); } }
			public static string S4_Evt_4_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_1_Opt_3_Desc"); } }
			public static string S4_Evt_4_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_1_Opt_3_Name"); } }
			public static string S4_Evt_4_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_2_Desc_1"); } }
			public static string S4_Evt_4_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_3_Desc_1"); } }
			public static string S4_Evt_4_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Dia_4_Desc_1"); } }
			public static string S4_Evt_4_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_4_Name"); } }
			/// <summary>
			/// S4 event 5 has two lines in dialogue 1 and two in dialogue 3. Dialogues 2 and 4 have
			/// one line each.
			/// </summary>
			public static string S4_Evt_5_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_1_Desc_1"); } }
			public static string S4_Evt_5_Dia_1_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_1_Desc_2"); } }
			public static string S4_Evt_5_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_1_Opt_1_Desc"); } }
			public static string S4_Evt_5_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_1_Opt_1_Name"); } }
			public static string S4_Evt_5_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_1_Opt_2_Desc"); } }
			public static string S4_Evt_5_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_1_Opt_2_Name"); } }
			public static string S4_Evt_5_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_1_Opt_3_Desc"); } }
			public static string S4_Evt_5_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_1_Opt_3_Name"); } }
			public static string S4_Evt_5_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_2_Desc_1"); } }
			/// <summary>
			/// Dialogue 3 of S4 event 5 contributes two separate lookups, Desc_1 here and Desc_2
			/// next, one property for each.
			/// </summary>
			public static string S4_Evt_5_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_3_Desc_1"); } }
			public static string S4_Evt_5_Dia_3_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_3_Desc_2"); } }
			public static string S4_Evt_5_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Dia_4_Desc_1"); } }
			/// <summary>
			/// Ends the S4 group. The S5 keys that follow sort after all S4 keys.
			/// </summary>
			public static string S4_Evt_5_Name { get{ return ScriptLocalization.Get("Events_Texts/S4_Evt_5_Name"); } }
			/// <summary>
			/// S5 event 1 has one line in dialogue 1, its three option pairs, one line in dialogue
			/// 2, and two lines each in dialogues 3 and 4.
			/// </summary>
			public static string S5_Evt_1_Dia_1_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_1_Desc_1"); } }
			public static string S5_Evt_1_Dia_1_Opt_1_Desc { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_1_Opt_1_Desc"); } }
			public static string S5_Evt_1_Dia_1_Opt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_1_Opt_1_Name"); } }
			public static string S5_Evt_1_Dia_1_Opt_2_Desc { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_1_Opt_2_Desc"); } }
			public static string S5_Evt_1_Dia_1_Opt_2_Name { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_1_Opt_2_Name"); } }
			public static string S5_Evt_1_Dia_1_Opt_3_Desc { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_1_Opt_3_Desc"); } }
			public static string S5_Evt_1_Dia_1_Opt_3_Name { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_1_Opt_3_Name"); } }
			public static string S5_Evt_1_Dia_2_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_2_Desc_1"); } }
			public static string S5_Evt_1_Dia_3_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_3_Desc_1"); } }
			/// <summary>
			/// The second line of dialogue 3 in S5 event 1 reads
			/// "Events_Texts/S5_Evt_1_Dia_3_Desc_2".
			/// </summary>
			public static string S5_Evt_1_Dia_3_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_3_Desc_2"); } }
			public static string S5_Evt_1_Dia_4_Desc_1 { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_4_Desc_1"); } }
			/// <summary>
			/// Dialogue 4 of S5 event 1 also has a second line. Its key follows the same pattern
			/// with Dia_4 and Desc_2.
			/// </summary>
			public static string S5_Evt_1_Dia_4_Desc_2 { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Dia_4_Desc_2"); } }
			/// <summary>
			/// Because Events_Texts is declared partial, other declarations can add members to the
			/// same class. Any property added there must have a name not used here, or the program
			/// will not compile, and its key string must match its name just as these do.
			/// </summary>
			public static string S5_Evt_1_Name { get{ return ScriptLocalization.Get("Events_Texts/S5_Evt_1_Name"); } }
		}
	}
	#endregion
}
