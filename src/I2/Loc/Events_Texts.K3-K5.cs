/*
 * Maps each read of a static string property onto a text lookup: the getter forwards a fixed key
 * to ScriptLocalization.Get and returns whatever that call gives back. Every key is the prefix
 * "Events_Texts/" followed by exactly the property's own name, so callers get compile-time names
 * in place of raw key strings. The properties hold no fields and share no state, and they need no
 * call order. Each read performs a fresh lookup.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Events_Texts
		{
			public static string K3_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_1_Desc_1"); } }
			public static string K3_Evt_2_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_1_Desc_2"); } }
			/// <summary>
			/// Within each option, Desc comes before Name because members are ordered by key text.
			/// "Desc" sorts before "Name" ordinally. Keeping that order makes a missing or
			/// duplicated entry easy to spot.
			/// </summary>
			public static string K3_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_1_Opt_1_Desc"); } }
			public static string K3_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_1_Opt_1_Name"); } }
			public static string K3_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_1_Opt_2_Desc"); } }
			public static string K3_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_1_Opt_2_Name"); } }
			public static string K3_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_1_Opt_3_Desc"); } }
			public static string K3_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_1_Opt_3_Name"); } }
			public static string K3_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_2_Desc_1"); } }
			public static string K3_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_3_Desc_1"); } }
			public static string K3_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Dia_4_Desc_1"); } }
			/// <summary>
			/// Name sorts after every Dia key ("D" before "N"), so each group's Name property
			/// closes it rather than opening it. Code that wants the heading of an event reads this
			/// member, not a Dia entry.
			/// </summary>
			public static string K3_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_2_Name"); } }
			public static string K3_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_1_Desc_1"); } }
			public static string K3_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_1_Opt_1_Desc"); } }
			public static string K3_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_1_Opt_1_Name"); } }
			public static string K3_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_1_Opt_2_Desc"); } }
			public static string K3_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_1_Opt_2_Name"); } }
			public static string K3_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_1_Opt_3_Desc"); } }
			public static string K3_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_1_Opt_3_Name"); } }
			public static string K3_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_2_Desc_1"); } }
			public static string K3_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_3_Desc_1"); } }
			public static string K3_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Dia_4_Desc_1"); } }
			public static string K3_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_3_Name"); } }
			public static string K3_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_1_Desc_1"); } }
			public static string K3_Evt_4_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_1_Desc_2"); } }
			public static string K3_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_1_Opt_1_Desc"); } }
			public static string K3_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_1_Opt_1_Name"); } }
			public static string K3_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_1_Opt_2_Desc"); } }
			public static string K3_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_1_Opt_2_Name"); } }
			public static string K3_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_1_Opt_3_Desc"); } }
			public static string K3_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_1_Opt_3_Name"); } }
			public static string K3_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_2_Desc_1"); } }
			public static string K3_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_3_Desc_1"); } }
			public static string K3_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_4_Desc_1"); } }
			/// <summary>
			/// Of all groups in this class, only K3_Evt_4 has a Dia_4_Desc_2 key. Code that reads
			/// Dia_4 texts for other events has no such property to fall back on.
			/// </summary>
			public static string K3_Evt_4_Dia_4_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Dia_4_Desc_2"); } }
			public static string K3_Evt_4_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_4_Name"); } }
			public static string K3_Evt_5_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_1_Desc_1"); } }
			public static string K3_Evt_5_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_1_Desc_2"); } }
			public static string K3_Evt_5_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_1_Opt_1_Desc"); } }
			public static string K3_Evt_5_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_1_Opt_1_Name"); } }
			public static string K3_Evt_5_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_1_Opt_2_Desc"); } }
			public static string K3_Evt_5_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_1_Opt_2_Name"); } }
			public static string K3_Evt_5_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_1_Opt_3_Desc"); } }
			public static string K3_Evt_5_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_1_Opt_3_Name"); } }
			public static string K3_Evt_5_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_2_Desc_1"); } }
			public static string K3_Evt_5_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_3_Desc_1"); } }
			public static string K3_Evt_5_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Dia_4_Desc_1"); } }
			public static string K3_Evt_5_Name { get { return ScriptLocalization.Get("Events_Texts/K3_Evt_5_Name"); } }
			public static string K4_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_1_Desc_1"); } }
			public static string K4_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_1_Opt_1_Desc"); } }
			public static string K4_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_1_Opt_1_Name"); } }
			public static string K4_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_1_Opt_2_Desc"); } }
			public static string K4_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_1_Opt_2_Name"); } }
			public static string K4_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_1_Opt_3_Desc"); } }
			public static string K4_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_1_Opt_3_Name"); } }
			public static string K4_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_2_Desc_1"); } }
			public static string K4_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_3_Desc_1"); } }
			public static string K4_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Dia_4_Desc_1"); } }
			public static string K4_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_1_Name"); } }
			/// <summary>
			/// K4_Evt_2 repeats the eleven-member K4 shape. Its keys differ from K4_Evt_1 only in
			/// the event number inside the literal.
			/// </summary>
			public static string K4_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_1_Desc_1"); } }
			public static string K4_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_1_Opt_1_Desc"); } }
			public static string K4_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_1_Opt_1_Name"); } }
			public static string K4_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_1_Opt_2_Desc"); } }
			public static string K4_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_1_Opt_2_Name"); } }
			public static string K4_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_1_Opt_3_Desc"); } }
			public static string K4_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_1_Opt_3_Name"); } }
			public static string K4_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_2_Desc_1"); } }
			public static string K4_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_3_Desc_1"); } }
			public static string K4_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Dia_4_Desc_1"); } }
			public static string K4_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_2_Name"); } }
			/// <summary>
			/// K4_Evt_3 follows the same eleven-member shape. For example, K4_Evt_3_Dia_3_Desc_1
			/// looks up "Events_Texts/K4_Evt_3_Dia_3_Desc_1".
			/// </summary>
			public static string K4_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_1_Desc_1"); } }
			public static string K4_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_1_Opt_1_Desc"); } }
			public static string K4_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_1_Opt_1_Name"); } }
			public static string K4_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_1_Opt_2_Desc"); } }
			public static string K4_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_1_Opt_2_Name"); } }
			public static string K4_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_1_Opt_3_Desc"); } }
			public static string K4_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_1_Opt_3_Name"); } }
			public static string K4_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_2_Desc_1"); } }
			public static string K4_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_3_Desc_1"); } }
			public static string K4_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Dia_4_Desc_1"); } }
			public static string K4_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_3_Name"); } }
			/// <summary>
			/// K4_Evt_4 closes the K4 groups, again with eleven members and a single Desc in Dia_1.
			/// </summary>
			public static string K4_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_1_Desc_1"); } }
			public static string K4_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_1_Opt_1_Desc"); } }
			public static string K4_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_1_Opt_1_Name"); } }
			public static string K4_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_1_Opt_2_Desc"); } }
			public static string K4_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_1_Opt_2_Name"); } }
			public static string K4_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_1_Opt_3_Desc"); } }
			public static string K4_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_1_Opt_3_Name"); } }
			public static string K4_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_2_Desc_1"); } }
			public static string K4_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_3_Desc_1"); } }
			public static string K4_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Dia_4_Desc_1"); } }
			public static string K4_Evt_4_Name { get { return ScriptLocalization.Get("Events_Texts/K4_Evt_4_Name"); } }
			public static string K5_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_1_Desc_1"); } }
			public static string K5_Evt_1_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_1_Desc_2"); } }
			public static string K5_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_1_Opt_1_Desc"); } }
			public static string K5_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_1_Opt_1_Name"); } }
			public static string K5_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_1_Opt_2_Desc"); } }
			public static string K5_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_1_Opt_2_Name"); } }
			public static string K5_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_1_Opt_3_Desc"); } }
			public static string K5_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_1_Opt_3_Name"); } }
			public static string K5_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_2_Desc_1"); } }
			public static string K5_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_3_Desc_1"); } }
			public static string K5_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Dia_4_Desc_1"); } }
			public static string K5_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_1_Name"); } }
			public static string K5_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_1_Desc_1"); } }
			public static string K5_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_1_Opt_1_Desc"); } }
			public static string K5_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_1_Opt_1_Name"); } }
			public static string K5_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_1_Opt_2_Desc"); } }
			public static string K5_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_1_Opt_2_Name"); } }
			public static string K5_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_1_Opt_3_Desc"); } }
			public static string K5_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_1_Opt_3_Name"); } }
			public static string K5_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_2_Desc_1"); } }
			public static string K5_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_3_Desc_1"); } }
			public static string K5_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Dia_4_Desc_1"); } }
			public static string K5_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_2_Name"); } }
			/// <summary>
			/// K5_Evt_3 has the same eleven-member shape. For example, K5_Evt_3_Dia_1_Opt_1_Desc
			/// reads "Events_Texts/K5_Evt_3_Dia_1_Opt_1_Desc".
			/// </summary>
			public static string K5_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_1_Desc_1"); } }
			public static string K5_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_1_Opt_1_Desc"); } }
			public static string K5_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_1_Opt_1_Name"); } }
			public static string K5_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_1_Opt_2_Desc"); } }
			public static string K5_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_1_Opt_2_Name"); } }
			public static string K5_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_1_Opt_3_Desc"); } }
			public static string K5_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_1_Opt_3_Name"); } }
			public static string K5_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_2_Desc_1"); } }
			public static string K5_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_3_Desc_1"); } }
			public static string K5_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Dia_4_Desc_1"); } }
			public static string K5_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_3_Name"); } }
			public static string K5_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_1_Desc_1"); } }
			public static string K5_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_1_Opt_1_Desc"); } }
			public static string K5_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_1_Opt_1_Name"); } }
			public static string K5_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_1_Opt_2_Desc"); } }
			public static string K5_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_1_Opt_2_Name"); } }
			public static string K5_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_1_Opt_3_Desc"); } }
			public static string K5_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_1_Opt_3_Name"); } }
			public static string K5_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_2_Desc_1"); } }
			public static string K5_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_3_Desc_1"); } }
			public static string K5_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Dia_4_Desc_1"); } }
			public static string K5_Evt_4_Name { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_4_Name"); } }
			/// <summary>
			/// This is the only member for K5_Evt_5 in this class. It builds its key the same way,
			/// as "Events_Texts/K5_Evt_5_Dia_1_Desc_1".
			/// </summary>
			public static string K5_Evt_5_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_1_Desc_1"); } }
		}
	}
}
