/*
 * Exposes a fixed set of event text entries as read-only static string properties, each of which
 * passes one constant key to ScriptLocalization.Get and returns whatever that call yields. Every
 * key is the prefix "Events_Texts/" followed by the property's own name, so the name and the key
 * string must stay identical. No property stores a value. Each read runs the lookup again, so this
 * code needs no setup call and the order in which properties are read does not matter. The keys
 * fall into groups by prefix: Fight_1, Generic, Glyph, Infobox, and the K10, K11 and K1 event
 * sets.
 */
namespace I2.Loc 
{
	public static partial class ScriptLocalization
	{
		public static partial class Events_Texts
		{
			/// <summary>
			/// Members are listed in ordinal order of their keys. That is why this run begins at
			/// Prop_Amb_2, and why Glyph_10 sits above Glyph_1 and K11 above K1. After a shared
			/// prefix such as "Glyph_1", the character '0' (code 48) sorts before '_' (code 95).
			/// The listing order has no effect when the program runs.
			/// </summary>
			public static string Fight_1_Desc_Prop_Amb_2
			{
				// The literal is the only link between this property and its translation term. A
				// key that differs from the stored term by one character, or only by letter case,
				// still compiles but makes Get look up a different term. The leading
				// "Events_Texts/" names the category the term is filed under.
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Prop_Amb_2"); }
			}
			public static string Fight_1_Desc_Prop_Amb_3
			{
				// Each getter is a single expression with no branch or fallback of its own.
				// Whatever Get returns for this key, including its handling of a term it cannot
				// find, is passed straight to the caller unchanged.
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Prop_Amb_3"); }
			}
			public static string Fight_1_Desc_Prop_Amb_4
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Prop_Amb_4"); }
			}
			public static string Fight_1_Desc_Prop_Amb_5
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Prop_Amb_5"); }
			}
			/// <summary>
			/// Fight_1_Desc_Scan_1 to _5 and the Scan_Amb_1 to _5 keys below form two runs of five
			/// numbered entries. Only the numbers 1 to 5 have properties, so a sixth entry needs
			/// both a new property here and a matching term under the same key.
			/// </summary>
			public static string Fight_1_Desc_Scan_1
			{
				// The property does not cache its result, so every read repeats the Get call. A
				// caller that shows the same text many times per frame can keep the returned
				// string itself instead of reading the property each time.
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_1"); }
			}
			public static string Fight_1_Desc_Scan_2
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_2"); }
			}
			public static string Fight_1_Desc_Scan_3
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_3"); }
			}
			public static string Fight_1_Desc_Scan_4
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_4"); }
			}
			public static string Fight_1_Desc_Scan_5
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_5"); }
			}
			/// <summary>
			/// The Scan_Amb keys pair one for one with the plain Scan keys above them by number.
			/// For example, Scan_3 and Scan_Amb_3 both exist, but the pairing is only a naming
			/// pattern: nothing in this code links the two lookups.
			/// </summary>
			public static string Fight_1_Desc_Scan_Amb_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_Amb_1"); }
			}
			public static string Fight_1_Desc_Scan_Amb_2
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_Amb_2"); }
			}
			public static string Fight_1_Desc_Scan_Amb_3
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_Amb_3"); }
			}
			public static string Fight_1_Desc_Scan_Amb_4
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_Amb_4"); }
			}
			public static string Fight_1_Desc_Scan_Amb_5
			{
				get { return ScriptLocalization.Get ("Events_Texts/Fight_1_Desc_Scan_Amb_5"); }
			}
			/// <summary>
			/// Every Generic key ends in _Dia_1_Desc_1 and differs only in its leading number, 1 to
			/// 12 here. Entries 10, 11 and 12 come first because of the ordinal key order, not
			/// because they are read first.
			/// </summary>
			public static string Generic_10_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_10_Dia_1_Desc_1"); }
			}
			public static string Generic_11_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_11_Dia_1_Desc_1"); }
			}
			public static string Generic_12_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_12_Dia_1_Desc_1"); }
			}
			/// <summary>
			/// Generic_1 follows Generic_12 because "Generic_1" then '_' (95) sorts after
			/// "Generic_1" then '2' (50). A new Generic_13 would therefore belong between
			/// Generic_12 and Generic_1 to keep the listing consistent.
			/// </summary>
			public static string Generic_1_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_1_Dia_1_Desc_1"); }
			}
			public static string Generic_2_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_2_Dia_1_Desc_1"); }
			}
			public static string Generic_3_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_3_Dia_1_Desc_1"); }
			}
			public static string Generic_4_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_4_Dia_1_Desc_1"); }
			}
			public static string Generic_5_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_5_Dia_1_Desc_1"); }
			}
			public static string Generic_6_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_6_Dia_1_Desc_1"); }
			}
			public static string Generic_7_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_7_Dia_1_Desc_1"); }
			}
			public static string Generic_8_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_8_Dia_1_Desc_1"); }
			}
			public static string Generic_9_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Generic_9_Dia_1_Desc_1"); }
			}
			/// <summary>
			/// Glyph keys run from 1 to 16, each with exactly one Desc_1 entry. As with the Generic
			/// set, the two-digit numbers 10 to 16 are listed ahead of 1 to 9 purely by ordinal
			/// sort.
			/// </summary>
			public static string Glyph_10_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_10_Desc_1"); }
			}
			public static string Glyph_11_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_11_Desc_1"); }
			}
			public static string Glyph_12_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_12_Desc_1"); }
			}
			public static string Glyph_13_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_13_Desc_1"); }
			}
			public static string Glyph_14_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_14_Desc_1"); }
			}
			public static string Glyph_15_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_15_Desc_1"); }
			}
			public static string Glyph_16_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_16_Desc_1"); }
			}
			/// <summary>
			/// Glyph_1_Desc_1 is the first single-digit Glyph key. Renaming this property to a
			/// different spelling without changing the literal, or the other way round, breaks the
			/// match between member name and term name that the whole file relies on.
			/// </summary>
			public static string Glyph_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_1_Desc_1"); }
			}
			public static string Glyph_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_2_Desc_1"); }
			}
			public static string Glyph_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_3_Desc_1"); }
			}
			public static string Glyph_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_4_Desc_1"); }
			}
			public static string Glyph_5_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_5_Desc_1"); }
			}
			public static string Glyph_6_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_6_Desc_1"); }
			}
			public static string Glyph_7_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_7_Desc_1"); }
			}
			public static string Glyph_8_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_8_Desc_1"); }
			}
			public static string Glyph_9_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/Glyph_9_Desc_1"); }
			}
			/// <summary>
			/// The four Infobox keys end in _Name rather than a numbered Desc suffix. Each one
			/// still resolves through the same Get call with the "Events_Texts/" prefix, so they
			/// share a category with the event texts.
			/// </summary>
			public static string Infobox_Awakening_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/Infobox_Awakening_Name"); }
			}
			public static string Infobox_Blackstone_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/Infobox_Blackstone_Name"); }
			}
			public static string Infobox_Cognition_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/Infobox_Cognition_Name"); }
			}
			public static string Infobox_Life_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/Infobox_Life_Name"); }
			}
			/// <summary>
			/// Each K10 and K11 event block has a fixed shape. It holds one or more Dia_1_Desc
			/// texts, three options each with _Desc and _Name keys, single Desc_1 texts for Dia_2
			/// to Dia_4, and a closing _Name key. That shape gives 11 keys, as in K10_Evt_1.
			/// </summary>
			public static string K10_Evt_1_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_1_Desc_1"); }
			}
			/// <summary>
			/// Within each option the _Desc key comes before the matching _Name key because 'D'
			/// (68) sorts before 'N' (78). A property that should read an option's title must use
			/// the _Name key, not the one listed first.
			/// </summary>
			public static string K10_Evt_1_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_1_Opt_1_Desc"); }
			}
			public static string K10_Evt_1_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_1_Opt_1_Name"); }
			}
			public static string K10_Evt_1_Dia_1_Opt_2_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_1_Opt_2_Desc"); }
			}
			public static string K10_Evt_1_Dia_1_Opt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_1_Opt_2_Name"); }
			}
			public static string K10_Evt_1_Dia_1_Opt_3_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_1_Opt_3_Desc"); }
			}
			public static string K10_Evt_1_Dia_1_Opt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_1_Opt_3_Name"); }
			}
			public static string K10_Evt_1_Dia_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_2_Desc_1"); }
			}
			public static string K10_Evt_1_Dia_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_3_Desc_1"); }
			}
			public static string K10_Evt_1_Dia_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Dia_4_Desc_1"); }
			}
			/// <summary>
			/// The event's own _Name key sorts after all of its _Dia_ keys because 'N' follows 'D'.
			/// So each event block ends with its name, and the next event's Dia_1 texts begin right
			/// after it.
			/// </summary>
			public static string K10_Evt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_1_Name"); }
			}
			public static string K10_Evt_2_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_1_Desc_1"); }
			}
			/// <summary>
			/// K10_Evt_2 has a second Dia_1 text, Desc_2, which K10_Evt_1 lacks. This block
			/// therefore holds 12 keys instead of 11, so the number of Desc entries per dialogue
			/// stage varies from event to event.
			/// </summary>
			public static string K10_Evt_2_Dia_1_Desc_2
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_1_Desc_2"); }
			}
			public static string K10_Evt_2_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_1_Opt_1_Desc"); }
			}
			public static string K10_Evt_2_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_1_Opt_1_Name"); }
			}
			public static string K10_Evt_2_Dia_1_Opt_2_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_1_Opt_2_Desc"); }
			}
			public static string K10_Evt_2_Dia_1_Opt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_1_Opt_2_Name"); }
			}
			public static string K10_Evt_2_Dia_1_Opt_3_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_1_Opt_3_Desc"); }
			}
			public static string K10_Evt_2_Dia_1_Opt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_1_Opt_3_Name"); }
			}
			public static string K10_Evt_2_Dia_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_2_Desc_1"); }
			}
			public static string K10_Evt_2_Dia_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_3_Desc_1"); }
			}
			public static string K10_Evt_2_Dia_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Dia_4_Desc_1"); }
			}
			public static string K10_Evt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_2_Name"); }
			}
			/// <summary>
			/// K10_Evt_3 follows the basic 11-key shape again: one Dia_1 text, three option pairs,
			/// single texts for Dia_2 to Dia_4, and the name.
			/// </summary>
			public static string K10_Evt_3_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_1_Desc_1"); }
			}
			public static string K10_Evt_3_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_1_Opt_1_Desc"); }
			}
			public static string K10_Evt_3_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_1_Opt_1_Name"); }
			}
			public static string K10_Evt_3_Dia_1_Opt_2_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_1_Opt_2_Desc"); }
			}
			public static string K10_Evt_3_Dia_1_Opt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_1_Opt_2_Name"); }
			}
			public static string K10_Evt_3_Dia_1_Opt_3_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_1_Opt_3_Desc"); }
			}
			public static string K10_Evt_3_Dia_1_Opt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_1_Opt_3_Name"); }
			}
			public static string K10_Evt_3_Dia_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_2_Desc_1"); }
			}
			public static string K10_Evt_3_Dia_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_3_Desc_1"); }
			}
			public static string K10_Evt_3_Dia_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Dia_4_Desc_1"); }
			}
			public static string K10_Evt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_3_Name"); }
			}
			/// <summary>
			/// K10_Evt_4 closes the K10 set with the same 11-key shape. No K10 event beyond number
			/// 4 has a property here.
			/// </summary>
			public static string K10_Evt_4_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_1_Desc_1"); }
			}
			public static string K10_Evt_4_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_1_Opt_1_Desc"); }
			}
			public static string K10_Evt_4_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_1_Opt_1_Name"); }
			}
			public static string K10_Evt_4_Dia_1_Opt_2_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_1_Opt_2_Desc"); }
			}
			public static string K10_Evt_4_Dia_1_Opt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_1_Opt_2_Name"); }
			}
			public static string K10_Evt_4_Dia_1_Opt_3_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_1_Opt_3_Desc"); }
			}
			public static string K10_Evt_4_Dia_1_Opt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_1_Opt_3_Name"); }
			}
			public static string K10_Evt_4_Dia_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_2_Desc_1"); }
			}
			public static string K10_Evt_4_Dia_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_3_Desc_1"); }
			}
			public static string K10_Evt_4_Dia_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Dia_4_Desc_1"); }
			}
			public static string K10_Evt_4_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K10_Evt_4_Name"); }
			}
			/// <summary>
			/// K11_Evt_1 opens the K11 set. Like K10_Evt_2, it has two Dia_1 texts and so holds 12
			/// keys.
			/// </summary>
			public static string K11_Evt_1_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_1_Desc_1"); }
			}
			public static string K11_Evt_1_Dia_1_Desc_2
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_1_Desc_2"); }
			}
			public static string K11_Evt_1_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_1_Opt_1_Desc"); }
			}
			public static string K11_Evt_1_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_1_Opt_1_Name"); }
			}
			public static string K11_Evt_1_Dia_1_Opt_2_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_1_Opt_2_Desc"); }
			}
			public static string K11_Evt_1_Dia_1_Opt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_1_Opt_2_Name"); }
			}
			public static string K11_Evt_1_Dia_1_Opt_3_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_1_Opt_3_Desc"); }
			}
			public static string K11_Evt_1_Dia_1_Opt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_1_Opt_3_Name"); }
			}
			public static string K11_Evt_1_Dia_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_2_Desc_1"); }
			}
			public static string K11_Evt_1_Dia_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_3_Desc_1"); }
			}
			public static string K11_Evt_1_Dia_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Dia_4_Desc_1"); }
			}
			public static string K11_Evt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_1_Name"); }
			}
			public static string K11_Evt_2_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_1_Desc_1"); }
			}
			public static string K11_Evt_2_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_1_Opt_1_Desc"); }
			}
			public static string K11_Evt_2_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_1_Opt_1_Name"); }
			}
			public static string K11_Evt_2_Dia_1_Opt_2_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_1_Opt_2_Desc"); }
			}
			public static string K11_Evt_2_Dia_1_Opt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_1_Opt_2_Name"); }
			}
			public static string K11_Evt_2_Dia_1_Opt_3_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_1_Opt_3_Desc"); }
			}
			public static string K11_Evt_2_Dia_1_Opt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_1_Opt_3_Name"); }
			}
			public static string K11_Evt_2_Dia_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_2_Desc_1"); }
			}
			public static string K11_Evt_2_Dia_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_3_Desc_1"); }
			}
			public static string K11_Evt_2_Dia_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_4_Desc_1"); }
			}
			/// <summary>
			/// K11_Evt_2 is the only event here whose extra text sits at a later stage. Dia_4 has
			/// both Desc_1 and Desc_2, while its Dia_1 has just one text.
			/// </summary>
			public static string K11_Evt_2_Dia_4_Desc_2
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Dia_4_Desc_2"); }
			}
			public static string K11_Evt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_2_Name"); }
			}
			/// <summary>
			/// K11_Evt_3 returns to the basic 11-key shape with one text for each dialogue stage.
			/// </summary>
			public static string K11_Evt_3_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_1_Desc_1"); }
			}
			public static string K11_Evt_3_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_1_Opt_1_Desc"); }
			}
			public static string K11_Evt_3_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_1_Opt_1_Name"); }
			}
			public static string K11_Evt_3_Dia_1_Opt_2_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_1_Opt_2_Desc"); }
			}
			public static string K11_Evt_3_Dia_1_Opt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_1_Opt_2_Name"); }
			}
			public static string K11_Evt_3_Dia_1_Opt_3_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_1_Opt_3_Desc"); }
			}
			public static string K11_Evt_3_Dia_1_Opt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_1_Opt_3_Name"); }
			}
			public static string K11_Evt_3_Dia_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_2_Desc_1"); }
			}
			public static string K11_Evt_3_Dia_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_3_Desc_1"); }
			}
			public static string K11_Evt_3_Dia_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Dia_4_Desc_1"); }
			}
			public static string K11_Evt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_3_Name"); }
			}
			public static string K11_Evt_4_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Desc_1"); }
			}
			/// <summary>
			/// K11_Evt_4 has three Dia_1 texts, Desc_1 to Desc_3, which gives it 13 keys, the
			/// largest block in the K10 and K11 sets.
			/// </summary>
			public static string K11_Evt_4_Dia_1_Desc_2
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Desc_2"); }
			}
			public static string K11_Evt_4_Dia_1_Desc_3
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Desc_3"); }
			}
			public static string K11_Evt_4_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Opt_1_Desc"); }
			}
			public static string K11_Evt_4_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Opt_1_Name"); }
			}
			public static string K11_Evt_4_Dia_1_Opt_2_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Opt_2_Desc"); }
			}
			public static string K11_Evt_4_Dia_1_Opt_2_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Opt_2_Name"); }
			}
			public static string K11_Evt_4_Dia_1_Opt_3_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Opt_3_Desc"); }
			}
			public static string K11_Evt_4_Dia_1_Opt_3_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_1_Opt_3_Name"); }
			}
			public static string K11_Evt_4_Dia_2_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_2_Desc_1"); }
			}
			public static string K11_Evt_4_Dia_3_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_3_Desc_1"); }
			}
			/// <summary>
			/// Dia_4_Desc_1 is the last dialogue-stage text of K11_Evt_4. Only the event name
			/// follows it before the K1 keys begin.
			/// </summary>
			public static string K11_Evt_4_Dia_4_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Dia_4_Desc_1"); }
			}
			public static string K11_Evt_4_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K11_Evt_4_Name"); }
			}
			/// <summary>
			/// The K1 keys come after all K11 keys because, after "K1", '_' (95) sorts after '1'
			/// (49). This matches the Glyph and Generic ordering even though K1 is the lowest
			/// number.
			/// </summary>
			public static string K1_Evt_1_Dia_1_Desc_1
			{
				get { return ScriptLocalization.Get ("Events_Texts/K1_Evt_1_Dia_1_Desc_1"); }
			}
			/// <summary>
			/// K1_Evt_1 has two Dia_1 texts, Desc_1 and Desc_2, like K10_Evt_2 and K11_Evt_1.
			/// </summary>
			public static string K1_Evt_1_Dia_1_Desc_2
			{
				get { return ScriptLocalization.Get ("Events_Texts/K1_Evt_1_Dia_1_Desc_2"); }
			}
			public static string K1_Evt_1_Dia_1_Opt_1_Desc
			{
				get { return ScriptLocalization.Get ("Events_Texts/K1_Evt_1_Dia_1_Opt_1_Desc"); }
			}
			/// <summary>
			/// This option's _Name key directly follows its _Desc key, keeping the same
			/// Desc-then-Name pairing used by every option in the K10 and K11 blocks.
			/// </summary>
			public static string K1_Evt_1_Dia_1_Opt_1_Name
			{
				get { return ScriptLocalization.Get ("Events_Texts/K1_Evt_1_Dia_1_Opt_1_Name"); }
			}
			public static string K1_Evt_1_Dia_1_Opt_2_Desc
			{
				// K1_Evt_1_Dia_1_Opt_2_Desc is the last key listed. Its key follows the same rule
				// as every other: the prefix plus the property name, resolved by a fresh Get call
				// on each read.
				get { return ScriptLocalization.Get ("Events_Texts/K1_Evt_1_Dia_1_Opt_2_Desc"); }
			}
		}
	}
}
