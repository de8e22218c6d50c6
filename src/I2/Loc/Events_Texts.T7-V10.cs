/*
 * Exposes read-only static string properties that each fetch one localized text by passing a fixed
 * term key to ScriptLocalization.Get and returning its result unchanged. The properties share no
 * state and need no call order; each read is a separate lookup, since no getter stores its value.
 * Every key is the nested class name, a slash and the property name. Entries are grouped by prefix
 * and event number, and each event splits into numbered dialogue steps, description lines, option
 * texts and a Name entry that closes the block.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// Every getter in this class has the same shape: a string literal key followed by the
            /// arguments true, 0, true, false, null, null. Only the key differs between properties.
            /// A change meant for one entry belongs in its own argument list. A change meant for
            /// all of them has to be made on every line, since no shared helper holds these values.
            /// </summary>
            public static string T7_Evt_1_Dia_1_Desc_4 { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Desc_4", true, 0, true, false, null, null); } }
            public static string T7_Evt_1_Dia_1_Desc_5 { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Desc_5", true, 0, true, false, null, null); } }
            public static string T7_Evt_1_Dia_1_Desc_6 { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Desc_6", true, 0, true, false, null, null); } }
            /// <summary>
            /// Options come as Desc and Name pairs. The Desc entry of a pair is listed first
            /// because the entries follow ordinal string order and 'D' sorts before 'N'. In every
            /// event of this file the options sit under Dia_1 only and run from Opt_1 to Opt_3.
            /// </summary>
            public static string T7_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
            /// <summary>
            /// A label and its longer text are two separate terms, looked up independently. A
            /// translation table can therefore hold one without the other, and whatever Get returns
            /// for a term it lacks applies to that entry alone.
            /// </summary>
            public static string T7_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
            public static string T7_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
            public static string T7_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
            public static string T7_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
            public static string T7_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
            /// <summary>
            /// From Dia_2 onward, the entries of each event in this file are Desc lines only. No
            /// Opt terms are defined for those steps, so a caller that builds an Opt key for Dia_2
            /// or later has no matching property here.
            /// </summary>
            public static string T7_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null); } }
            public static string T7_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null); } }
            public static string T7_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null); } }
            /// <summary>
            /// The Name entry ends each event block because, after the shared prefix T7_Evt_1_, the
            /// next characters are 'D' for the Dia entries and 'N' for Name, and 'D' sorts first.
            /// </summary>
            public static string T7_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/T7_Evt_1_Name", true, 0, true, false, null, null); } }

            /// <summary>
            /// The TUT1 block follows the T7 block by ordinal order. Both start with 'T', and the
            /// second characters are '7' (0x37) and 'U' (0x55), so every T7 key sorts before every
            /// TUT1 key.
            /// </summary>
            public static string TUT1_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Desc_3 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Desc_3", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Desc_4 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Desc_4", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Desc_5 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Desc_5", true, 0, true, false, null, null); } }
            /// <summary>
            /// Reading ScriptLocalization.Events_Texts.TUT1_Evt_1_Dia_1_Opt_1_Desc runs this
            /// getter, which calls Get with the key Events_Texts/TUT1_Evt_1_Dia_1_Opt_1_Desc and
            /// the fixed arguments, then hands back the string Get returns. A second read repeats
            /// the same call rather than reusing the first result.
            /// </summary>
            public static string TUT1_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
            /// <summary>
            /// Here Dia_2 has three Desc lines, while the T7 event and several others have a single
            /// Dia_2 line. The count of description lines per step differs from event to event, so
            /// a caller that forms names by counting up an index has to stop at the highest number
            /// defined for that particular event.
            /// </summary>
            public static string TUT1_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_2_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_2_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_2_Desc_3 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_2_Desc_3", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_3_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_3_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_3_Desc_3 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_3_Desc_3", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_4_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_1_Dia_4_Desc_3 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Dia_4_Desc_3", true, 0, true, false, null, null); } }
            /// <summary>
            /// Renaming a property leaves its key untouched, because the key is a separate literal.
            /// If the two drift apart, the property keeps reading the old term while its name
            /// suggests the new one.
            /// </summary>
            public static string TUT1_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_1_Name", true, 0, true, false, null, null); } }

            /// <summary>
            /// Each event block restarts its dialogue and option numbering at 1. The event number
            /// in the name is what keeps keys like TUT1_Evt_1_Dia_1_Desc_1 and
            /// TUT1_Evt_2_Dia_1_Desc_1 distinct.
            /// </summary>
            public static string TUT1_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null); } }
            /// <summary>
            /// Because the key is a plain string literal, a typo in it still compiles. The mismatch
            /// only shows when Get is called with a term that the localization data does not hold.
            /// </summary>
            public static string TUT1_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null); } }
            /// <summary>
            /// Only the Name entry carries no dialogue number. It sits at event level, as
            /// TUT1_Evt_2_Name, next to the Dia_ entries rather than under any of them.
            /// </summary>
            public static string TUT1_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_2_Name", true, 0, true, false, null, null); } }

            /// <summary>
            /// This event has two description lines in its first step, Desc_1 and Desc_2, before
            /// the options. With single-digit numbers the numeric order and the listed ordinal
            /// order agree, but that stops being true once a step passes nine lines, as in
            /// TUT1_Evt_4 below.
            /// </summary>
            public static string TUT1_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null); } }
            /// <summary>
            /// Dia_3 here has two lines and Dia_4 has one, so the step counts within a single event
            /// do not have to match each other either.
            /// </summary>
            public static string TUT1_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_3_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_3_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_3_Name", true, 0, true, false, null, null); } }

            /// <summary>
            /// TUT1_Evt_4 Dia_1 has 36 description lines, Desc_1 to Desc_36, listed in ordinal
            /// rather than numeric order: Desc_1, then Desc_10 to Desc_19, Desc_2, Desc_20 to
            /// Desc_29, Desc_3, Desc_30 to Desc_36, and finally Desc_4 to Desc_9. The set is
            /// complete, since 1 + 10 + 1 + 10 + 1 + 7 + 6 gives 36.
            /// </summary>
            public static string TUT1_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null); } }
            /// <summary>
            /// Desc_10 precedes Desc_2 because the comparison is per character. After the shared
            /// text Desc_, the next characters are '1' and '2', and '1' sorts first no matter what
            /// follows it.
            /// </summary>
            public static string TUT1_Evt_4_Dia_1_Desc_10 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_10", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_11 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_11", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_12 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_12", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_13 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_13", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_14 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_14", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_15 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_15", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_16 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_16", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_17 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_17", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_18 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_18", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_19 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_19", true, 0, true, false, null, null); } }
            /// <summary>
            /// Desc_2 comes straight after Desc_19 because, at the first differing character, '1'
            /// is less than '2'. Desc_2 then sorts ahead of Desc_20 because a string that is a
            /// prefix of another sorts before it.
            /// </summary>
            public static string TUT1_Evt_4_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_20 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_20", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_21 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_21", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_22 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_22", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_23 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_23", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_24 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_24", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_25 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_25", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_26 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_26", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_27 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_27", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_28 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_28", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_29 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_29", true, 0, true, false, null, null); } }
            /// <summary>
            /// Desc_3 opens the next run in the same way and is followed by Desc_30 to Desc_36. The
            /// run stops at 36, the highest line number in this step.
            /// </summary>
            public static string TUT1_Evt_4_Dia_1_Desc_3 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_3", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_30 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_30", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_31 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_31", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_32 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_32", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_33 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_33", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_34 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_34", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_35 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_35", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_36 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_36", true, 0, true, false, null, null); } }
            /// <summary>
            /// Desc_4 follows Desc_36 because '3' sorts before '4'. The remaining single-digit
            /// lines, Desc_4 to Desc_9, have no two-digit siblings in this step, so they close the
            /// description run in numeric order.
            /// </summary>
            public static string TUT1_Evt_4_Dia_1_Desc_4 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_4", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_5 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_5", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_6 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_6", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_7 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_7", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_8 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_8", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Desc_9 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Desc_9", true, 0, true, false, null, null); } }
            /// <summary>
            /// The options follow the last description line, Desc_9, because after
            /// TUT1_Evt_4_Dia_1_ the next characters are 'D' and 'O', and 'D' sorts first. The long
            /// description run leaves the option layout unchanged.
            /// </summary>
            public static string TUT1_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
            /// <summary>
            /// Dia_2, Dia_3 and Dia_4 of this event each hold three description lines and nothing
            /// else.
            /// </summary>
            public static string TUT1_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_2_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_2_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_2_Desc_3 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_2_Desc_3", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_3_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_3_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_3_Desc_3 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_3_Desc_3", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_4_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_4_Desc_2", true, 0, true, false, null, null); } }
            public static string TUT1_Evt_4_Dia_4_Desc_3 { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Dia_4_Desc_3", true, 0, true, false, null, null); } }
            /// <summary>
            /// This getter is a property, not a field, so the call inside it runs on each access. A
            /// caller that needs the same text many times can keep the returned string itself
            /// instead of reading the property again.
            /// </summary>
            public static string TUT1_Evt_4_Name { get { return ScriptLocalization.Get("Events_Texts/TUT1_Evt_4_Name", true, 0, true, false, null, null); } }

            /// <summary>
            /// The V10 block comes last because its first character, 'V' (0x56), is greater than
            /// 'T' (0x54). Every V10 key therefore sorts after the T7 and TUT1 keys.
            /// </summary>
            public static string V10_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null); } }
            /// <summary>
            /// This event's first step has a single description line, so Desc_1 is followed
            /// directly by the three option pairs.
            /// </summary>
            public static string V10_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
            public static string V10_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
            public static string V10_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
            public static string V10_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
            public static string V10_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
            public static string V10_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
            public static string V10_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null); } }
            public static string V10_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null); } }
            public static string V10_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null); } }
            /// <summary>
            /// The properties are static members of a nested static class, so a caller reaches this
            /// one as ScriptLocalization.Events_Texts.V10_Evt_1_Name without creating any object.
            /// </summary>
            public static string V10_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_1_Name", true, 0, true, false, null, null); } }

            /// <summary>
            /// V10_Evt_2 repeats the layout of V10_Evt_1 with one more description line in Dia_1
            /// and another in Dia_4. Its block therefore has thirteen entries against eleven.
            /// </summary>
            public static string V10_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null); } }
            /// <summary>
            /// Dia_4 is the highest dialogue step defined for every event in this file, and here it
            /// holds two lines, Desc_1 and Desc_2.
            /// </summary>
            public static string V10_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null); } }
            public static string V10_Evt_2_Dia_4_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Dia_4_Desc_2", true, 0, true, false, null, null); } }
            /// <summary>
            /// Both ScriptLocalization and Events_Texts are partial, so more members can be
            /// declared for them in other files. A property name that appears in two of those parts
            /// fails to compile, which keeps each term tied to a single accessor.
            /// </summary>
            public static string V10_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/V10_Evt_2_Name", true, 0, true, false, null, null); } }
        }
    }
}
