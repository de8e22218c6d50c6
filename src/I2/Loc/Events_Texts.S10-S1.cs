/*
 * Maps fixed text keys to properties, so other code can read each entry by name and get a string
 * back. Every getter builds no state and keeps none. It passes one literal key, "Events_Texts/"
 * followed by its own property name, to ScriptLocalization.Get, and returns the result unchanged.
 * The same six trailing arguments follow the key in every call, so all entries are fetched the
 * same way. Entries are listed in ordinal order of their keys. That is why the S1 group comes
 * after S12.
 */
using UnityEngine;

namespace I2.Loc
{
    public static partial class ScriptLocalization
    {    public static partial class Events_Texts
        {
            /// <summary>
            /// Each property has only a getter, and each read calls ScriptLocalization.Get again
            /// rather than returning a stored value. A caller that keeps the returned string holds
            /// whatever Get gave at that moment. Reading the property again makes a new lookup and
            /// pays its cost again, so code that reads it in a loop or every frame repeats the call
            /// each time.
            /// </summary>
            public static string S10_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    // The key is a plain string literal and is not derived from the property name,
                    // so the compiler cannot check it. Renaming the property leaves the key as it
                    // was, and editing only the literal changes which term is looked up while
                    // still compiling. Keep the literal equal, character for character, to the
                    // term name in the localization data. The arguments after it are the same as
                    // in every other getter here, so a change to them belongs in all of them
                    // together.
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Within one S10_Evt_2 group, Dia_2, Dia_3 and Dia_4 each have a single Desc_1 entry
            /// here. Dia_3 sorts after Dia_2 because the keys differ first at that digit.
            /// </summary>
            public static string S10_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name appears after the Dia entries of the same group because ordinal order compares
            /// "Dia" with "Name" at their first letter, and 'D' comes before 'N'. Each group in
            /// this file ends with its Name entry for that reason.
            /// </summary>
            public static string S10_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The S10_Evt_3 group shows the full shape used by most groups here. Dia_1 has a
            /// Desc_1 line followed by three options, each with a Desc and a Name entry, and then
            /// Dia_2 to Dia_4 follow with descriptions only. Desc_1 precedes the options because
            /// "Desc" sorts before "Opt".
            /// </summary>
            public static string S10_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Within one option, the _Desc key comes before the _Name key because 'D' sorts before
            /// 'N'. The pair for option 1 therefore precedes everything for option 2.
            /// </summary>
            public static string S10_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Opt_3 is the highest option index found in any Dia_1 group of this file.
            /// </summary>
            public static string S10_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Ends the S10_Evt_3 group. The next entry starts S10_Evt_4, since "_3" sorts before
            /// "_4".
            /// </summary>
            public static string S10_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The S10_Evt_4 group has the same option layout as S10_Evt_3. Its Dia_2 has two
            /// description entries instead of one.
            /// </summary>
            public static string S10_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Second description line of S10_Evt_4 Dia_2. It sorts directly after Desc_1 and
            /// before Dia_3, because the keys match up to the final digit.
            /// </summary>
            public static string S10_Evt_4_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_2_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S10_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S10_Evt_4_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Starts the S11 entries. "S10" sorts before "S11" because the keys first differ at
            /// the third character, where '0' precedes '1'. In this file S11 holds Evt_1 to Evt_4.
            /// </summary>
            public static string S11_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S11_Evt_1 Dia_4 carries two description lines, Desc_1 and this one, with Desc_2
            /// listed next. Any caller that needs both lines reads two separate properties, because
            /// no property here combines them.
            /// </summary>
            public static string S11_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_1_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name entry closing the S11_Evt_1 group. As elsewhere, it sorts after every Dia key
            /// of the group.
            /// </summary>
            public static string S11_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S11_Evt_2 repeats the common layout: one Dia_1 description, three option Desc and
            /// Name pairs, and one description each for Dia_2 to Dia_4.
            /// </summary>
            public static string S11_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S11_Evt_3 has two description lines in Dia_1, and also in each of Dia_2, Dia_3 and
            /// Dia_4. Here the Desc_1 and Desc_2 entries of Dia_1 both come before its options,
            /// since "Desc_2" still sorts before "Opt".
            /// </summary>
            public static string S11_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Second Dia_1 line of S11_Evt_3. It sits between Desc_1 and Opt_1_Desc in ordinal
            /// order.
            /// </summary>
            public static string S11_Evt_3_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dia_2 of S11_Evt_3 has a second description line. The same holds for its Dia_3 and
            /// Dia_4 below.
            /// </summary>
            public static string S11_Evt_3_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_2_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_3_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_3_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name entry of S11_Evt_3. It follows Dia_4_Desc_2, the last Dia key of the group.
            /// </summary>
            public static string S11_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S11_Evt_4 returns to a single description line per Dia, with the usual three options
            /// in Dia_1.
            /// </summary>
            public static string S11_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S11_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Last S11 entry. S12 follows because "S11" sorts before "S12" at the third character.
            /// </summary>
            public static string S11_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S11_Evt_4_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Starts the S12 entries. This is the only prefix in the file with five groups, Evt_1
            /// to Evt_5.
            /// </summary>
            public static string S12_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S12_Evt_2 has two description lines in Dia_1. Both come before the options, and
            /// Dia_2 to Dia_4 have one line each.
            /// </summary>
            public static string S12_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S12_Evt_4 Dia_1 has three description lines, Desc_1 to Desc_3. That is the most any
            /// single Dia has in this file. All three sort ahead of Opt_1_Desc.
            /// </summary>
            public static string S12_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Third description line of S12_Evt_4 Dia_1, and the last Desc key before the options
            /// of that Dia.
            /// </summary>
            public static string S12_Evt_4_Dia_1_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Desc_3", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name entry of S12_Evt_4. The next key moves to Evt_5 of the same S12 prefix.
            /// </summary>
            public static string S12_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_4_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S12_Evt_5 is the only Evt_5 group in this file, and it follows the common layout of
            /// one line per Dia with three options in Dia_1.
            /// </summary>
            public static string S12_Evt_5_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S12_Evt_5_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Last S12 entry. In ordinal order, every "S12…" key sorts before "S1_…", so the S1
            /// entries come after this.
            /// </summary>
            public static string S12_Evt_5_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S12_Evt_5_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Starts the S1 entries. They come after S12 because "S1_" and "S12" first differ at
            /// the third character, where '_' (0x5F) sorts after the digit '2' (0x32). A maintainer
            /// who adds an S1 key must place it here, not ahead of S10, to keep the order.
            /// </summary>
            public static string S1_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Second Dia_1 description line of S1_Evt_1. It precedes the option entries for the
            /// same reason as in the S11 and S12 groups with more than one line.
            /// </summary>
            public static string S1_Evt_1_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Last entry in this file. The option 2 Desc key sorts before its Name key, as with
            /// every option above.
            /// </summary>
            public static string S1_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
        }
    }
}
