/*
 * Gives read-only access to localized event texts as static string properties, each of which
 * passes one fixed key to ScriptLocalization.Get and returns whatever that call gives back. Every
 * key is the literal "Events_Texts/" followed by the property's own name, so callers write
 * ScriptLocalization.Events_Texts.R1_Evt_1_Name instead of spelling the key string themselves. No
 * value is stored in this class, so each read runs the lookup again and no call order is required.
 * The properties are listed in ordinal order of their names, which groups them by leading name
 * segment and then by event number.
 */
using UnityEngine;


namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Events_Texts
		{
			/// <summary>
			/// Each getter has the same shape: the key passed to Get is "Events_Texts/" joined to
			/// the property name, so reading K9_Evt_5_Dia_1_Opt_2_Desc looks up
			/// "Events_Texts/K9_Evt_5_Dia_1_Opt_2_Desc". The key is a plain string literal, so the
			/// compiler does not check it against the name. Renaming a property without editing its
			/// string, or the reverse, still compiles but looks up a different entry.
			/// </summary>
			public static string K9_Evt_5_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K9_Evt_5_Dia_1_Opt_2_Desc"); } }
			/// <summary>
			/// Within one option the _Desc property comes before the _Name property because the
			/// list follows ordinal name order, where 'D' sorts before 'N'. Keeping that order
			/// makes a repeated entry easy to spot, and a second property with the same name in
			/// this class would not compile.
			/// </summary>
			public static string K9_Evt_5_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K9_Evt_5_Dia_1_Opt_2_Name"); } }
			public static string K9_Evt_5_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K9_Evt_5_Dia_1_Opt_3_Desc"); } }
			public static string K9_Evt_5_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K9_Evt_5_Dia_1_Opt_3_Name"); } }
			/// <summary>
			/// The descriptions after the options keep the same K9_Evt_5 prefix, so Dia_2_Desc_1,
			/// Dia_3_Desc_1 and Dia_4_Desc_1 each look up a separate key on every read.
			/// </summary>
			public static string K9_Evt_5_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K9_Evt_5_Dia_2_Desc_1"); } }
			public static string K9_Evt_5_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K9_Evt_5_Dia_3_Desc_1"); } }
			public static string K9_Evt_5_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K9_Evt_5_Dia_4_Desc_1"); } }
			/// <summary>
			/// K9_Evt_5_Name sorts after all the Dia_ keys of its event because 'D' precedes 'N',
			/// so it closes the K9_Evt_5 block. It reads the key "Events_Texts/K9_Evt_5_Name".
			/// </summary>
			public static string K9_Evt_5_Name { get { return ScriptLocalization.Get("Events_Texts/K9_Evt_5_Name"); } }
			/// <summary>
			/// The Option_ properties have no event prefix, but their keys still sit under
			/// "Events_Texts/", so Option_Back looks up "Events_Texts/Option_Back". They fall
			/// between the K9 and R1 blocks only because 'O' lies between 'K' and 'R' in ordinal
			/// order.
			/// </summary>
			public static string Option_Back { get { return ScriptLocalization.Get("Events_Texts/Option_Back"); } }
			public static string Option_Cancel { get { return ScriptLocalization.Get("Events_Texts/Option_Cancel"); } }
			public static string Option_Collect { get { return ScriptLocalization.Get("Events_Texts/Option_Collect"); } }
			public static string Option_Confirm { get { return ScriptLocalization.Get("Events_Texts/Option_Confirm"); } }
			public static string Option_Continue { get { return ScriptLocalization.Get("Events_Texts/Option_Continue"); } }
			public static string Option_Fight { get { return ScriptLocalization.Get("Events_Texts/Option_Fight"); } }
			/// <summary>
			/// Option_Ok sorts after Option_Fight and before Option_PickBlackstone by plain
			/// character comparison: 'F' &lt; 'O' &lt; 'P'.
			/// </summary>
			public static string Option_Ok { get { return ScriptLocalization.Get("Events_Texts/Option_Ok"); } }
			public static string Option_PickBlackstone { get { return ScriptLocalization.Get("Events_Texts/Option_PickBlackstone"); } }
			public static string Option_Scan { get { return ScriptLocalization.Get("Events_Texts/Option_Scan"); } }
			/// <summary>
			/// Option_Terminate closes the ten Option_ entries. Each is a get-only property, so
			/// callers can read it but cannot assign it, and the displayed text can change only
			/// through what Get returns for the key.
			/// </summary>
			public static string Option_Terminate { get { return ScriptLocalization.Get("Events_Texts/Option_Terminate"); } }
			/// <summary>
			/// R1_Evt_1 starts the R1 blocks with an eleven-property shape: Dia_1_Desc_1, then a
			/// _Desc and _Name pair for each of Opt_1 to Opt_3, then Dia_2_Desc_1, Dia_3_Desc_1 and
			/// Dia_4_Desc_1, then the event's _Name. Ordinal order alone produces this sequence.
			/// </summary>
			public static string R1_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_1_Desc_1"); } }
			public static string R1_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_1_Opt_1_Desc"); } }
			public static string R1_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_1_Opt_1_Name"); } }
			public static string R1_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_1_Opt_2_Desc"); } }
			public static string R1_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_1_Opt_2_Name"); } }
			public static string R1_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_1_Opt_3_Desc"); } }
			public static string R1_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_1_Opt_3_Name"); } }
			/// <summary>
			/// Dia_2 through Dia_4 of R1_Evt_1 have only a Desc_1 each and no option keys, so this
			/// block has six option properties, all under Dia_1.
			/// </summary>
			public static string R1_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_2_Desc_1"); } }
			public static string R1_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_3_Desc_1"); } }
			public static string R1_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Dia_4_Desc_1"); } }
			public static string R1_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_1_Name"); } }
			/// <summary>
			/// R1_Evt_2 follows R1_Evt_1 because ordinal order compares character by character.
			/// Under that rule, a name with Evt_10 would sort before Evt_2, so numeric order and
			/// list order match only while event numbers stay single digits.
			/// </summary>
			public static string R1_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_1_Desc_1"); } }
			public static string R1_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_1_Opt_1_Desc"); } }
			public static string R1_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_1_Opt_1_Name"); } }
			public static string R1_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_1_Opt_2_Desc"); } }
			public static string R1_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_1_Opt_2_Name"); } }
			public static string R1_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_1_Opt_3_Desc"); } }
			public static string R1_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_1_Opt_3_Name"); } }
			public static string R1_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_2_Desc_1"); } }
			/// <summary>
			/// Dia_2 of R1_Evt_2 has a second description, Desc_2, which makes this block twelve
			/// properties. Reading it looks up "Events_Texts/R1_Evt_2_Dia_2_Desc_2", a key separate
			/// from Desc_1, so each numbered description has its own property.
			/// </summary>
			public static string R1_Evt_2_Dia_2_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_2_Desc_2"); } }
			public static string R1_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_3_Desc_1"); } }
			public static string R1_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Dia_4_Desc_1"); } }
			public static string R1_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_2_Name"); } }
			/// <summary>
			/// R1_Evt_3 returns to the eleven-property shape, with one description for each Dia_
			/// step and three option pairs under Dia_1.
			/// </summary>
			public static string R1_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_1_Desc_1"); } }
			public static string R1_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_1_Opt_1_Desc"); } }
			public static string R1_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_1_Opt_1_Name"); } }
			public static string R1_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_1_Opt_2_Desc"); } }
			public static string R1_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_1_Opt_2_Name"); } }
			public static string R1_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_1_Opt_3_Desc"); } }
			public static string R1_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_1_Opt_3_Name"); } }
			public static string R1_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_2_Desc_1"); } }
			public static string R1_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_3_Desc_1"); } }
			public static string R1_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Dia_4_Desc_1"); } }
			/// <summary>
			/// Every read of R1_Evt_3_Name calls Get again, so using it inside a per-frame loop
			/// repeats the lookup on each frame.
			/// </summary>
			public static string R1_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_3_Name"); } }
			/// <summary>
			/// R1_Evt_4 has its extra description under Dia_1 instead of Dia_2. Dia_1_Desc_2 sorts
			/// directly after Dia_1_Desc_1 and before the Dia_1_Opt_ keys because 'D' precedes 'O'.
			/// </summary>
			public static string R1_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_1_Desc_1"); } }
			public static string R1_Evt_4_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_1_Desc_2"); } }
			public static string R1_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_1_Opt_1_Desc"); } }
			public static string R1_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_1_Opt_1_Name"); } }
			public static string R1_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_1_Opt_2_Desc"); } }
			public static string R1_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_1_Opt_2_Name"); } }
			public static string R1_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_1_Opt_3_Desc"); } }
			public static string R1_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_1_Opt_3_Name"); } }
			public static string R1_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_2_Desc_1"); } }
			public static string R1_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_3_Desc_1"); } }
			public static string R1_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Dia_4_Desc_1"); } }
			/// <summary>
			/// R1_Evt_4_Name closes the last R1 block. The twelve properties from Dia_1_Desc_1 down
			/// to this one share the R1_Evt_4 prefix in both name and key.
			/// </summary>
			public static string R1_Evt_4_Name { get { return ScriptLocalization.Get("Events_Texts/R1_Evt_4_Name"); } }
			/// <summary>
			/// The R2 blocks repeat the R1 layout under the R2 prefix. R2_Evt_1_Name and
			/// R1_Evt_1_Name are therefore distinct properties with distinct keys, and reading one
			/// has no effect on the other.
			/// </summary>
			public static string R2_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_1_Desc_1"); } }
			public static string R2_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_1_Opt_1_Desc"); } }
			public static string R2_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_1_Opt_1_Name"); } }
			public static string R2_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_1_Opt_2_Desc"); } }
			public static string R2_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_1_Opt_2_Name"); } }
			public static string R2_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_1_Opt_3_Desc"); } }
			public static string R2_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_1_Opt_3_Name"); } }
			public static string R2_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_2_Desc_1"); } }
			public static string R2_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_3_Desc_1"); } }
			public static string R2_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Dia_4_Desc_1"); } }
			public static string R2_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_1_Name"); } }
			/// <summary>
			/// R2_Evt_2 adds Dia_1_Desc_2, so its block runs from here to R2_Evt_2_Name and holds
			/// twelve properties.
			/// </summary>
			public static string R2_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_1_Desc_1"); } }
			public static string R2_Evt_2_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_1_Desc_2"); } }
			public static string R2_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_1_Opt_1_Desc"); } }
			public static string R2_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_1_Opt_1_Name"); } }
			public static string R2_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_1_Opt_2_Desc"); } }
			public static string R2_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_1_Opt_2_Name"); } }
			public static string R2_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_1_Opt_3_Desc"); } }
			public static string R2_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_1_Opt_3_Name"); } }
			public static string R2_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_2_Desc_1"); } }
			public static string R2_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_3_Desc_1"); } }
			public static string R2_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Dia_4_Desc_1"); } }
			public static string R2_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_2_Name"); } }
			/// <summary>
			/// R2_Evt_3 has the same twelve-property shape as R2_Evt_2, with a second Dia_1
			/// description placed before its option pairs.
			/// </summary>
			public static string R2_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_1_Desc_1"); } }
			public static string R2_Evt_3_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_1_Desc_2"); } }
			public static string R2_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_1_Opt_1_Desc"); } }
			public static string R2_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_1_Opt_1_Name"); } }
			public static string R2_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_1_Opt_2_Desc"); } }
			public static string R2_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_1_Opt_2_Name"); } }
			public static string R2_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_1_Opt_3_Desc"); } }
			public static string R2_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_1_Opt_3_Name"); } }
			public static string R2_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_2_Desc_1"); } }
			public static string R2_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_3_Desc_1"); } }
			public static string R2_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Dia_4_Desc_1"); } }
			public static string R2_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_3_Name"); } }
			/// <summary>
			/// R2_Evt_4 opens with a single Dia_1 description and places its extra text on a later
			/// step.
			/// </summary>
			public static string R2_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_1_Desc_1"); } }
			public static string R2_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_1_Opt_1_Desc"); } }
			public static string R2_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_1_Opt_1_Name"); } }
			public static string R2_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_1_Opt_2_Desc"); } }
			public static string R2_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_1_Opt_2_Name"); } }
			public static string R2_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_1_Opt_3_Desc"); } }
			public static string R2_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_1_Opt_3_Name"); } }
			public static string R2_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_2_Desc_1"); } }
			public static string R2_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_3_Desc_1"); } }
			/// <summary>
			/// The second description of R2_Evt_4 belongs to Dia_3, so Dia_3_Desc_2 sits between
			/// Dia_3_Desc_1 and Dia_4_Desc_1. Reading it looks up
			/// "Events_Texts/R2_Evt_4_Dia_3_Desc_2".
			/// </summary>
			public static string R2_Evt_4_Dia_3_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_3_Desc_2"); } }
			public static string R2_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Dia_4_Desc_1"); } }
			/// <summary>
			/// R2_Evt_4_Name closes the R2 blocks. The next entry moves to the R3 prefix because
			/// '2' sorts before '3'.
			/// </summary>
			public static string R2_Evt_4_Name { get { return ScriptLocalization.Get("Events_Texts/R2_Evt_4_Name"); } }
			/// <summary>
			/// R3_Evt_1 starts the R3 blocks with the eleven-property shape: one description per
			/// Dia_ step, three option pairs under Dia_1, and the _Name at the end.
			/// </summary>
			public static string R3_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_1_Desc_1"); } }
			public static string R3_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_1_Opt_1_Desc"); } }
			public static string R3_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_1_Opt_1_Name"); } }
			public static string R3_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_1_Opt_2_Desc"); } }
			public static string R3_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_1_Opt_2_Name"); } }
			public static string R3_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_1_Opt_3_Desc"); } }
			public static string R3_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_1_Opt_3_Name"); } }
			public static string R3_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_2_Desc_1"); } }
			public static string R3_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_3_Desc_1"); } }
			public static string R3_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Dia_4_Desc_1"); } }
			public static string R3_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_1_Name"); } }
			/// <summary>
			/// R3_Evt_2 keeps that eleven-property shape, running from Dia_1_Desc_1 here to
			/// R3_Evt_2_Name.
			/// </summary>
			public static string R3_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_1_Desc_1"); } }
			public static string R3_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_1_Opt_1_Desc"); } }
			public static string R3_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_1_Opt_1_Name"); } }
			public static string R3_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_1_Opt_2_Desc"); } }
			public static string R3_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_1_Opt_2_Name"); } }
			public static string R3_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_1_Opt_3_Desc"); } }
			public static string R3_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_1_Opt_3_Name"); } }
			public static string R3_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_2_Desc_1"); } }
			public static string R3_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_3_Desc_1"); } }
			public static string R3_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Dia_4_Desc_1"); } }
			public static string R3_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_2_Name"); } }
			/// <summary>
			/// R3_Evt_3 has two Dia_1 descriptions. Desc_1 and Desc_2 both come before its option
			/// keys, as in R1_Evt_4, R2_Evt_2 and R2_Evt_3.
			/// </summary>
			public static string R3_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_3_Dia_1_Desc_1"); } }
			public static string R3_Evt_3_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_3_Dia_1_Desc_2"); } }
			public static string R3_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_3_Dia_1_Opt_1_Desc"); } }
			public static string R3_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_3_Dia_1_Opt_1_Name"); } }
			public static string R3_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_3_Dia_1_Opt_2_Desc"); } }
			public static string R3_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_3_Dia_1_Opt_2_Name"); } }
			public static string R3_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_3_Dia_1_Opt_3_Desc"); } }
			/// <summary>
			/// R3_Evt_3_Dia_1_Opt_3_Name is the last property in this class and looks up
			/// "Events_Texts/R3_Evt_3_Dia_1_Opt_3_Name". A new entry must keep the ordinal order by
			/// name and must use a key that matches its name.
			/// </summary>
			public static string R3_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/R3_Evt_3_Dia_1_Opt_3_Name"); } }
		}
	}
	
}
