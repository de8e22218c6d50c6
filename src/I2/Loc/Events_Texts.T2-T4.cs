/*
 * Maps each event text to a static read-only string property. Each getter passes a fixed term key
 * to ScriptLocalization.Get and returns what that call returns. Every key is the prefix
 * "Events_Texts/" followed by the property name, character for character, and every getter passes
 * the same trailing arguments: true, 0, true, false, null, null. The nested static class has no
 * fields and nothing is stored, so each read of a property runs a new lookup. No call order is
 * needed: callers read a property such as ScriptLocalization.Events_Texts.T2_Evt_3_Name wherever
 * they need the text.
 */
using I2.Loc;

namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// The lookup uses the string literal in the getter, not the property name. Reading
            /// this property calls Get with "Events_Texts/T2_Evt_3_Dia_1_Opt_1_Desc". Renaming the
            /// property leaves the lookup unchanged, but editing the literal changes which term is
            /// fetched. The compiler does not check that the two match, so new properties must copy
            /// the name into the literal exactly. Members are listed in ascending ordinal order of
            /// their names. For example, "Desc" sorts before "Name" and "Dia" before "Name", and
            /// keeping that order makes a term easy to find.
            /// </summary>
            public static string T2_Evt_3_Dia_1_Opt_1_Desc
            {
                // The arguments are positional literals, and every getter here uses the same
                // values, so every event text is fetched with the same options. Changing them in
                // one getter affects only that term, and the other getters keep the shared
                // settings.
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Each option index has a Desc key and a Name key. They sit side by side, Desc first,
            /// because ordinal order puts "Desc" before "Name". Here the pair for Opt_1 is
            /// "…_Opt_1_Desc" and then "…_Opt_1_Name".
            /// </summary>
            public static string T2_Evt_3_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// The option index is the digit after "Opt_". Within this Dia_1 group it runs 1, 2, 3,
            /// so Opt_2 sorts between Opt_1 and Opt_3 under the same ordinal rule.
            /// </summary>
            public static string T2_Evt_3_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_3_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_3_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// This is the last option key of this Dia_1 group. The next member moves to Dia_2,
            /// because '1' sorts before '2' at that position of the name.
            /// </summary>
            public static string T2_Evt_3_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Dia_2, Dia_3 and Dia_4 of this event each have a single Desc_1 key and no option
            /// keys. Each of these getters is still a separate lookup: reading Dia_2_Desc_1 and
            /// then Dia_3_Desc_1 makes two Get calls with two different literals.
            /// </summary>
            public static string T2_Evt_3_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_3_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Dia_4 is the highest Dia index in this file, for every event. Under ordinal order
            /// its keys come just before the event's Name key.
            /// </summary>
            public static string T2_Evt_3_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// The Name key closes each event's group. 'N' sorts after 'D' at the character
            /// following "T2_Evt_3_", so "T2_Evt_3_Name" follows every "T2_Evt_3_Dia_…" key. A
            /// reader looking for an event's title finds it at the end of that event's members.
            /// </summary>
            public static string T2_Evt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// This event's Dia_1 has three Desc keys, Desc_1 to Desc_3, before its option keys.
            /// "Desc" sorts before "Opt", so every numbered Desc of a Dia comes ahead of that Dia's
            /// options. Each Desc index has its own property, and no getter joins them into one
            /// string.
            /// </summary>
            public static string T2_Evt_4_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_4_Dia_1_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Desc_3 is the last Desc of this Dia_1. The next key switches to "Opt", because 'D'
            /// sorts before 'O' right after "Dia_1_".
            /// </summary>
            public static string T2_Evt_4_Dia_1_Desc_3
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Desc_3", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Same option layout as the previous event: three indices, each with a Desc key
            /// followed by a Name key, so six getters in all for Dia_1's options.
            /// </summary>
            public static string T2_Evt_4_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_4_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_4_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// The literal must match the property name exactly, for example
            /// "Events_Texts/T2_Evt_4_Dia_1_Opt_2_Name". A getter that copies a neighbour's literal
            /// without editing it would silently return the neighbour's text, and neither the
            /// compiler nor this class would report it.
            /// </summary>
            public static string T2_Evt_4_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_4_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_4_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// The same single-Desc pattern repeats for Dia_2 to Dia_4 of this event: one getter
            /// each, each reading its own "…_Dia_n_Desc_1" key.
            /// </summary>
            public static string T2_Evt_4_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_4_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_4_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of the T2_Evt_4 group. The prefix "T2_Evt_4_" keeps every key of this event
            /// together, because the digit after "Evt_" is compared before anything that follows.
            /// </summary>
            public static string T2_Evt_4_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_4_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// This event's Dia_1 has four Desc keys, Desc_1 to Desc_4. Desc_4 appears only in this
            /// group in this file. As everywhere, the Desc index is part of the literal, so a
            /// caller that shows these lines in sequence reads the four properties one by one.
            /// </summary>
            public static string T2_Evt_5_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_1_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_1_Desc_3
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Desc_3", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Desc_4 sorts after Desc_3 by its last digit. Indices stay single digits in this
            /// file, so ordinal order and numeric order agree.
            /// </summary>
            public static string T2_Evt_5_Dia_1_Desc_4
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Desc_4", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Options of T2_Evt_5 follow the same three-index Desc/Name layout as the events
            /// above.
            /// </summary>
            public static string T2_Evt_5_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Single-Desc keys for Dia_2 to Dia_4 of T2_Evt_5, one getter per key.
            /// </summary>
            public static string T2_Evt_5_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T2_Evt_5_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T2_Evt_5, the last T2 key in this file. Everything after it starts with
            /// "T3_", because '2' sorts before '3' at the second character.
            /// </summary>
            public static string T2_Evt_5_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T2_Evt_5_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// The T3 block starts here, ordered the same way as T2. In T3_Evt_1, more than one of
            /// its Dia indices has several Desc keys: Dia_1 has two, Dia_2 has two and Dia_4 has
            /// three. Tracing Dia_1: Desc_1 and Desc_2 come first, then Opt_1 to Opt_3, each with
            /// Desc and Name.
            /// </summary>
            public static string T3_Evt_1_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_1_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option keys of T3_Evt_1. The key text is built the same way:
            /// "Events_Texts/T3_Evt_1_Dia_1_Opt_1_Desc" for this getter.
            /// </summary>
            public static string T3_Evt_1_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Dia_2 of T3_Evt_1 has two Desc keys, Desc_1 and Desc_2, where the T2 events above
            /// had one Desc in Dia_2. The Desc count is set per Dia and per event by which getters
            /// exist, not by any rule in this class.
            /// </summary>
            public static string T3_Evt_1_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_2_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_2_Desc_2", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Dia_3 of T3_Evt_1 has a single Desc key.
            /// </summary>
            public static string T3_Evt_1_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Dia_4 of T3_Evt_1 has three Desc keys, Desc_1 to Desc_3. Each is fetched by its own
            /// property, such as "Events_Texts/T3_Evt_1_Dia_4_Desc_2" for the next getter.
            /// </summary>
            public static string T3_Evt_1_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_4_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_1_Dia_4_Desc_3
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Dia_4_Desc_3", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T3_Evt_1. It follows the Dia_4 keys under the same 'D' before 'N' rule.
            /// </summary>
            public static string T3_Evt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_1_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// T3_Evt_2 has one Desc key in Dia_1, then the usual three option pairs, single Desc
            /// keys for Dia_2 to Dia_4, and its Name.
            /// </summary>
            public static string T3_Evt_2_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option pairs of T3_Evt_2. Each pair comes Desc first, then Name.
            /// </summary>
            public static string T3_Evt_2_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_2_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_2_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_2_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_2_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_2_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Single-Desc keys for Dia_2 to Dia_4 of T3_Evt_2.
            /// </summary>
            public static string T3_Evt_2_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_2_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_2_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T3_Evt_2. The digit after "Evt_" is what separates it from the neighbouring
            /// events' keys.
            /// </summary>
            public static string T3_Evt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_2_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// T3_Evt_3 has two Dia_1 Desc keys, then three option pairs, single Desc keys for
            /// Dia_2 to Dia_4, and its Name.
            /// </summary>
            public static string T3_Evt_3_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_3_Dia_1_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option pairs of T3_Evt_3, Desc before Name for each index 1 to 3.
            /// </summary>
            public static string T3_Evt_3_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_3_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_3_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_3_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_3_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_3_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Single-Desc keys for Dia_2 to Dia_4 of T3_Evt_3.
            /// </summary>
            public static string T3_Evt_3_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_3_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_3_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T3_Evt_3.
            /// </summary>
            public static string T3_Evt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// T3_Evt_4 has the same shape as T3_Evt_3: two Dia_1 Desc keys, three option pairs,
            /// one Desc each for Dia_2 to Dia_4, and a Name.
            /// </summary>
            public static string T3_Evt_4_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_4_Dia_1_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option pairs of T3_Evt_4. This getter reads
            /// "Events_Texts/T3_Evt_4_Dia_1_Opt_1_Desc".
            /// </summary>
            public static string T3_Evt_4_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_4_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_4_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_4_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_4_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_4_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Single-Desc keys for Dia_2 to Dia_4 of T3_Evt_4.
            /// </summary>
            public static string T3_Evt_4_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_4_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_4_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T3_Evt_4.
            /// </summary>
            public static string T3_Evt_4_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_4_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// T3_Evt_5 again has two Dia_1 Desc keys before its three option pairs.
            /// </summary>
            public static string T3_Evt_5_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_5_Dia_1_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option pairs of T3_Evt_5, following the same Desc-then-Name order.
            /// </summary>
            public static string T3_Evt_5_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_5_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_5_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_5_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_5_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_5_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Single-Desc keys for Dia_2 to Dia_4 of T3_Evt_5.
            /// </summary>
            public static string T3_Evt_5_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_5_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T3_Evt_5_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T3_Evt_5, the last T3 key in this file. The T4 keys that follow sort after
            /// it because '3' sorts before '4' at the second character.
            /// </summary>
            public static string T3_Evt_5_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T3_Evt_5_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// The T4 block starts here. T4_Evt_1 has one Dia_1 Desc key, three option pairs,
            /// single Desc keys for Dia_2 to Dia_4, and its Name.
            /// </summary>
            public static string T4_Evt_1_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option pairs of T4_Evt_1. This getter passes
            /// "Events_Texts/T4_Evt_1_Dia_1_Opt_1_Desc".
            /// </summary>
            public static string T4_Evt_1_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_1_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_1_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_1_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_1_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_1_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Single-Desc keys for Dia_2 to Dia_4 of T4_Evt_1.
            /// </summary>
            public static string T4_Evt_1_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_1_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_1_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T4_Evt_1.
            /// </summary>
            public static string T4_Evt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_1_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// T4_Evt_2 has the same layout as T4_Evt_1: one Dia_1 Desc, three option pairs, single
            /// Desc keys for Dia_2 to Dia_4, and a Name.
            /// </summary>
            public static string T4_Evt_2_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option pairs of T4_Evt_2.
            /// </summary>
            public static string T4_Evt_2_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_2_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_2_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_2_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_2_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_2_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Single-Desc keys for Dia_2 to Dia_4 of T4_Evt_2.
            /// </summary>
            public static string T4_Evt_2_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_2_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_2_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T4_Evt_2.
            /// </summary>
            public static string T4_Evt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_2_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// T4_Evt_3 has one Dia_1 Desc and three option pairs. Its Dia_4 has two Desc keys
            /// instead of one.
            /// </summary>
            public static string T4_Evt_3_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option pairs of T4_Evt_3, Desc before Name for each index.
            /// </summary>
            public static string T4_Evt_3_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_3_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_3_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_3_Dia_1_Opt_2_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_3_Dia_1_Opt_3_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_3_Dia_1_Opt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Dia_2 and Dia_3 of T4_Evt_3 have one Desc key each.
            /// </summary>
            public static string T4_Evt_3_Dia_2_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_3_Dia_3_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Dia_4 of T4_Evt_3 has Desc_1 and Desc_2, each read by its own getter.
            /// </summary>
            public static string T4_Evt_3_Dia_4_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_3_Dia_4_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Dia_4_Desc_2", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Name of T4_Evt_3. It sorts after the two Dia_4 keys.
            /// </summary>
            public static string T4_Evt_3_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_3_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// T4_Evt_4 starts with two Dia_1 Desc keys, Desc_1 and Desc_2, and then its option
            /// keys in Desc-then-Name order.
            /// </summary>
            public static string T4_Evt_4_Dia_1_Desc_1
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_4_Dia_1_Desc_2
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// Option keys of T4_Evt_4. This getter passes "Events_Texts/T4_Evt_4_Dia_1_Opt_1_Desc"
            /// to Get.
            /// </summary>
            public static string T4_Evt_4_Dia_1_Opt_1_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); }
            }

            public static string T4_Evt_4_Dia_1_Opt_1_Name
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null); }
            }

            /// <summary>
            /// The key here, as in every getter, is a compile-time literal, and nothing is stored.
            /// Each read makes one Get call with that literal, and a string read earlier is not
            /// updated by this class. A caller that needs Get's current result reads the property
            /// again, while one that uses the text many times can keep the returned string.
            /// </summary>
            public static string T4_Evt_4_Dia_1_Opt_2_Desc
            {
                get { return ScriptLocalization.Get("Events_Texts/T4_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); }
            }
        }
    }
}
