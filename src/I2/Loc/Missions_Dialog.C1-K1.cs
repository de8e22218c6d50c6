/*
 * Exposes mission dialog text as read-only static string properties, one per translation term,
 * nested so that callers write ScriptLocalization.Missions_Dialog.C2_Win_1 and similar. Each
 * getter keeps no state. It passes a literal term path made of the "Missions_Dialog/" prefix and
 * the property's own name to ScriptLocalization.Get, along with one fixed set of extra arguments,
 * and returns that call's result unchanged. Each read therefore performs a fresh lookup. The
 * properties share nothing but that lookup, so they can be read in any order and any number of
 * times.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Missions_Dialog
        {
            /// <summary>
            /// The term path is a string literal, not derived from the property name. Renaming this
            /// property leaves the looked-up term unchanged, and a term renamed in the localization
            /// data needs this literal edited as well. The compiler cannot detect a mismatch
            /// between the two, so a typo here surfaces only when the text is shown.
            /// </summary>
            public static string C1_Start_6
            {
                get
                {
                    // The arguments after the term are identical in every getter here: true, 0,
                    // true, false, and two nulls. All dialog lines are therefore fetched the same
                    // way. A change meant for all of them has to be repeated in each getter, or
                    // this one line will behave differently from its siblings.
                    return ScriptLocalization.Get("Missions_Dialog/C1_Start_6", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C1 Win terms run from 1 to 5 without gaps. A caller that builds a sequence of lines
            /// must stop at C1_Win_5, because nothing here maps a number to a property, and a sixth
            /// entry would not compile.
            /// </summary>
            public static string C1_Win_1
            {
                get
                {
                    // No caching and no null check are added here. If the term is absent from the
                    // localization data, the caller receives exactly what Get produces for it,
                    // with no fallback text from this getter.
                    return ScriptLocalization.Get("Missions_Dialog/C1_Win_1", true, 0, true, false, null, null);
                }
            }

            public static string C1_Win_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C1_Win_2", true, 0, true, false, null, null);
                }
            }

            public static string C1_Win_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C1_Win_3", true, 0, true, false, null, null);
                }
            }

            public static string C1_Win_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C1_Win_4", true, 0, true, false, null, null);
                }
            }

            public static string C1_Win_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C1_Win_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The C2 group starts here and holds BattleDia 1–7, Intro 1, LoseBattle 1–5, Lose 1–5,
            /// Map 1–6, Start 1–5 and Win 1–5. Entries within a group are ordered by category name
            /// and then by number, so new terms for a category belong beside their numbered
            /// neighbours.
            /// </summary>
            public static string C2_BattleDia_1
            {
                get
                {
                    // Like every getter in this class, this one returns a new lookup result on
                    // each read. A caller that stores the returned string keeps that value, while
                    // reading the property again asks Get once more.
                    return ScriptLocalization.Get("Missions_Dialog/C2_BattleDia_1", true, 0, true, false, null, null);
                }
            }

            public static string C2_BattleDia_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_BattleDia_2", true, 0, true, false, null, null);
                }
            }

            public static string C2_BattleDia_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_BattleDia_3", true, 0, true, false, null, null);
                }
            }

            public static string C2_BattleDia_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_BattleDia_4", true, 0, true, false, null, null);
                }
            }

            public static string C2_BattleDia_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_BattleDia_5", true, 0, true, false, null, null);
                }
            }

            public static string C2_BattleDia_6
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_BattleDia_6", true, 0, true, false, null, null);
                }
            }

            public static string C2_BattleDia_7
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_BattleDia_7", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Intro has a single numbered entry in each group that has one, here C2_Intro_1. Code
            /// stepping through intro lines by number would find only index 1.
            /// </summary>
            public static string C2_Intro_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Intro_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// LoseBattle and Lose are separate terms with separate paths. C2_LoseBattle_1 looks up
            /// "Missions_Dialog/C2_LoseBattle_1" while C2_Lose_1 looks up
            /// "Missions_Dialog/C2_Lose_1", so choosing the wrong property silently returns a
            /// different line rather than failing.
            /// </summary>
            public static string C2_LoseBattle_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_LoseBattle_1", true, 0, true, false, null, null);
                }
            }

            public static string C2_LoseBattle_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_LoseBattle_2", true, 0, true, false, null, null);
                }
            }

            public static string C2_LoseBattle_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_LoseBattle_3", true, 0, true, false, null, null);
                }
            }

            public static string C2_LoseBattle_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_LoseBattle_4", true, 0, true, false, null, null);
                }
            }

            public static string C2_LoseBattle_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_LoseBattle_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The Lose entries for C2 run from 1 to 5, matching the count of C2 LoseBattle
            /// entries. That match is a property of this data, not a rule the code enforces. Other
            /// groups differ.
            /// </summary>
            public static string C2_Lose_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Lose_1", true, 0, true, false, null, null);
                }
            }

            public static string C2_Lose_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Lose_2", true, 0, true, false, null, null);
                }
            }

            public static string C2_Lose_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Lose_3", true, 0, true, false, null, null);
                }
            }

            public static string C2_Lose_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Lose_4", true, 0, true, false, null, null);
                }
            }

            public static string C2_Lose_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Lose_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C2 has six Map entries, one more than its Start and Win counts. Each is a separate
            /// property, so a loop over C2 map lines would need to list all six explicitly.
            /// </summary>
            public static string C2_Map_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Map_1", true, 0, true, false, null, null);
                }
            }

            public static string C2_Map_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Map_2", true, 0, true, false, null, null);
                }
            }

            public static string C2_Map_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Map_3", true, 0, true, false, null, null);
                }
            }

            public static string C2_Map_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Map_4", true, 0, true, false, null, null);
                }
            }

            public static string C2_Map_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Map_5", true, 0, true, false, null, null);
                }
            }

            public static string C2_Map_6
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Map_6", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The Start category for C2 begins at 1, whereas the first C1 entry here is
            /// C1_Start_6. Code that reads C1 start lines by number should not assume the numbering
            /// begins at 1 in every group.
            /// </summary>
            public static string C2_Start_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Start_1", true, 0, true, false, null, null);
                }
            }

            public static string C2_Start_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Start_2", true, 0, true, false, null, null);
                }
            }

            public static string C2_Start_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Start_3", true, 0, true, false, null, null);
                }
            }

            public static string C2_Start_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Start_4", true, 0, true, false, null, null);
                }
            }

            public static string C2_Start_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Start_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C2 Win entries 1–5 close the C2 group. The next property begins C3, because "C2_W"
            /// sorts before "C3_" in character order.
            /// </summary>
            public static string C2_Win_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Win_1", true, 0, true, false, null, null);
                }
            }

            public static string C2_Win_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Win_2", true, 0, true, false, null, null);
                }
            }

            public static string C2_Win_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Win_3", true, 0, true, false, null, null);
                }
            }

            public static string C2_Win_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Win_4", true, 0, true, false, null, null);
                }
            }

            public static string C2_Win_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C2_Win_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The C3 group begins here with BattleDia 1–7, Intro 1, LoseBattle 1–5, Lose 1–4, Map
            /// 1–5, Start 1–5 and Win 1–5. Counts vary by group, so per-group tables built from
            /// these properties cannot share one fixed length.
            /// </summary>
            public static string C3_BattleDia_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_BattleDia_1", true, 0, true, false, null, null);
                }
            }

            public static string C3_BattleDia_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_BattleDia_2", true, 0, true, false, null, null);
                }
            }

            public static string C3_BattleDia_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_BattleDia_3", true, 0, true, false, null, null);
                }
            }

            public static string C3_BattleDia_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_BattleDia_4", true, 0, true, false, null, null);
                }
            }

            public static string C3_BattleDia_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_BattleDia_5", true, 0, true, false, null, null);
                }
            }

            public static string C3_BattleDia_6
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_BattleDia_6", true, 0, true, false, null, null);
                }
            }

            public static string C3_BattleDia_7
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_BattleDia_7", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// For C3, the Intro term follows BattleDia because "Intro" sorts after "BattleDia"
            /// alphabetically. The same ordering repeats in each C group.
            /// </summary>
            public static string C3_Intro_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Intro_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C3 LoseBattle entries 1–5 each look up the path formed from their own name. For
            /// example, C3_LoseBattle_3 requests "Missions_Dialog/C3_LoseBattle_3".
            /// </summary>
            public static string C3_LoseBattle_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_LoseBattle_1", true, 0, true, false, null, null);
                }
            }

            public static string C3_LoseBattle_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_LoseBattle_2", true, 0, true, false, null, null);
                }
            }

            public static string C3_LoseBattle_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_LoseBattle_3", true, 0, true, false, null, null);
                }
            }

            public static string C3_LoseBattle_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_LoseBattle_4", true, 0, true, false, null, null);
                }
            }

            public static string C3_LoseBattle_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_LoseBattle_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C3 has four Lose entries, not five. A reference to C3_Lose_5 would fail at compile
            /// time, since no such property is declared in this class.
            /// </summary>
            public static string C3_Lose_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Lose_1", true, 0, true, false, null, null);
                }
            }

            public static string C3_Lose_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Lose_2", true, 0, true, false, null, null);
                }
            }

            public static string C3_Lose_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Lose_3", true, 0, true, false, null, null);
                }
            }

            public static string C3_Lose_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Lose_4", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C3 Map entries run from 1 to 5, one fewer than C2's six. Any caller indexing map
            /// lines by number must bound the index per group.
            /// </summary>
            public static string C3_Map_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Map_1", true, 0, true, false, null, null);
                }
            }

            public static string C3_Map_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Map_2", true, 0, true, false, null, null);
                }
            }

            public static string C3_Map_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Map_3", true, 0, true, false, null, null);
                }
            }

            public static string C3_Map_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Map_4", true, 0, true, false, null, null);
                }
            }

            public static string C3_Map_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Map_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C3 Start entries 1–5 follow Map, keeping the alphabetical category order BattleDia,
            /// Intro, LoseBattle, Lose, Map, Start, Win. "LoseBattle" precedes "Lose_" because 'B'
            /// sorts before '_' in character order.
            /// </summary>
            public static string C3_Start_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Start_1", true, 0, true, false, null, null);
                }
            }

            public static string C3_Start_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Start_2", true, 0, true, false, null, null);
                }
            }

            public static string C3_Start_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Start_3", true, 0, true, false, null, null);
                }
            }

            public static string C3_Start_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Start_4", true, 0, true, false, null, null);
                }
            }

            public static string C3_Start_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Start_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C3 Win entries 1–5 end the C3 group. Each getter stays independent, so removing one
            /// of these properties affects only code that names it directly.
            /// </summary>
            public static string C3_Win_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Win_1", true, 0, true, false, null, null);
                }
            }

            public static string C3_Win_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Win_2", true, 0, true, false, null, null);
                }
            }

            public static string C3_Win_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Win_3", true, 0, true, false, null, null);
                }
            }

            public static string C3_Win_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Win_4", true, 0, true, false, null, null);
                }
            }

            public static string C3_Win_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C3_Win_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The C4 group begins with BattleDia 1–7. It has the widest LoseBattle range here,
            /// 1–7, plus Lose 1–5, Map 1–5, Start 1–5 and Win 1–5.
            /// </summary>
            public static string C4_BattleDia_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_BattleDia_1", true, 0, true, false, null, null);
                }
            }

            public static string C4_BattleDia_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_BattleDia_2", true, 0, true, false, null, null);
                }
            }

            public static string C4_BattleDia_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_BattleDia_3", true, 0, true, false, null, null);
                }
            }

            public static string C4_BattleDia_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_BattleDia_4", true, 0, true, false, null, null);
                }
            }

            public static string C4_BattleDia_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_BattleDia_5", true, 0, true, false, null, null);
                }
            }

            public static string C4_BattleDia_6
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_BattleDia_6", true, 0, true, false, null, null);
                }
            }

            public static string C4_BattleDia_7
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_BattleDia_7", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C4_Intro_1 is the single intro term for C4, fetched with the same fixed arguments as
            /// every other getter in the class.
            /// </summary>
            public static string C4_Intro_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Intro_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C4 LoseBattle runs to 7, two more than in C2, C3 or C5. Code written for a
            /// five-entry sequence would skip C4_LoseBattle_6 and C4_LoseBattle_7.
            /// </summary>
            public static string C4_LoseBattle_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_LoseBattle_1", true, 0, true, false, null, null);
                }
            }

            public static string C4_LoseBattle_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_LoseBattle_2", true, 0, true, false, null, null);
                }
            }

            public static string C4_LoseBattle_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_LoseBattle_3", true, 0, true, false, null, null);
                }
            }

            public static string C4_LoseBattle_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_LoseBattle_4", true, 0, true, false, null, null);
                }
            }

            public static string C4_LoseBattle_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_LoseBattle_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// This entry and the next exist only for C4 among the LoseBattle sets. Their paths
            /// follow the same pattern: C4_LoseBattle_6 requests "Missions_Dialog/C4_LoseBattle_6".
            /// </summary>
            public static string C4_LoseBattle_6
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_LoseBattle_6", true, 0, true, false, null, null);
                }
            }

            public static string C4_LoseBattle_7
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_LoseBattle_7", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C4 Lose entries run from 1 to 5 and are distinct from the seven C4 LoseBattle
            /// entries above, even where the numbers overlap.
            /// </summary>
            public static string C4_Lose_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Lose_1", true, 0, true, false, null, null);
                }
            }

            public static string C4_Lose_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Lose_2", true, 0, true, false, null, null);
                }
            }

            public static string C4_Lose_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Lose_3", true, 0, true, false, null, null);
                }
            }

            public static string C4_Lose_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Lose_4", true, 0, true, false, null, null);
                }
            }

            public static string C4_Lose_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Lose_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C4 Map entries 1–5 are looked up one term at a time. Nothing here groups them into a
            /// collection, so order of display is left to the caller.
            /// </summary>
            public static string C4_Map_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Map_1", true, 0, true, false, null, null);
                }
            }

            public static string C4_Map_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Map_2", true, 0, true, false, null, null);
                }
            }

            public static string C4_Map_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Map_3", true, 0, true, false, null, null);
                }
            }

            public static string C4_Map_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Map_4", true, 0, true, false, null, null);
                }
            }

            public static string C4_Map_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Map_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C4 Start entries run 1–5. Each getter evaluates only its own literal, so reading
            /// C4_Start_3 never touches the lookup for C4_Start_2 or C4_Start_4.
            /// </summary>
            public static string C4_Start_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Start_1", true, 0, true, false, null, null);
                }
            }

            public static string C4_Start_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Start_2", true, 0, true, false, null, null);
                }
            }

            public static string C4_Start_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Start_3", true, 0, true, false, null, null);
                }
            }

            public static string C4_Start_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Start_4", true, 0, true, false, null, null);
                }
            }

            public static string C4_Start_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Start_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C4 Win entries 1–5 close the C4 group. The class is a static nested type, so none of
            /// these properties needs an instance or any setup call before it is read.
            /// </summary>
            public static string C4_Win_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Win_1", true, 0, true, false, null, null);
                }
            }

            public static string C4_Win_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Win_2", true, 0, true, false, null, null);
                }
            }

            public static string C4_Win_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Win_3", true, 0, true, false, null, null);
                }
            }

            public static string C4_Win_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Win_4", true, 0, true, false, null, null);
                }
            }

            public static string C4_Win_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C4_Win_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The C5 group begins here with BattleDia 1–7, Intro 1, LoseBattle 1–5, Lose 1–3, Map
            /// 1–7, Start 1–5 and Win 1–7. It has the fewest Lose entries and the most Map and Win
            /// entries among the C groups shown.
            /// </summary>
            public static string C5_BattleDia_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_BattleDia_1", true, 0, true, false, null, null);
                }
            }

            public static string C5_BattleDia_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_BattleDia_2", true, 0, true, false, null, null);
                }
            }

            public static string C5_BattleDia_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_BattleDia_3", true, 0, true, false, null, null);
                }
            }

            public static string C5_BattleDia_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_BattleDia_4", true, 0, true, false, null, null);
                }
            }

            public static string C5_BattleDia_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_BattleDia_5", true, 0, true, false, null, null);
                }
            }

            public static string C5_BattleDia_6
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_BattleDia_6", true, 0, true, false, null, null);
                }
            }

            public static string C5_BattleDia_7
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_BattleDia_7", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C5_Intro_1 follows the same single-intro pattern as C2 through C4.
            /// </summary>
            public static string C5_Intro_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Intro_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C5 LoseBattle entries 1–5 match the count in C2 and C3.
            /// </summary>
            public static string C5_LoseBattle_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_LoseBattle_1", true, 0, true, false, null, null);
                }
            }

            public static string C5_LoseBattle_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_LoseBattle_2", true, 0, true, false, null, null);
                }
            }

            public static string C5_LoseBattle_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_LoseBattle_3", true, 0, true, false, null, null);
                }
            }

            public static string C5_LoseBattle_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_LoseBattle_4", true, 0, true, false, null, null);
                }
            }

            public static string C5_LoseBattle_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_LoseBattle_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C5 has only three Lose entries. Any mapping from a loss count to a property must
            /// stop at C5_Lose_3 here.
            /// </summary>
            public static string C5_Lose_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Lose_1", true, 0, true, false, null, null);
                }
            }

            public static string C5_Lose_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Lose_2", true, 0, true, false, null, null);
                }
            }

            public static string C5_Lose_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Lose_3", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C5 Map runs from 1 to 7. Together with C2's six and C3's five, this shows the Map
            /// count is set per group with no shared limit.
            /// </summary>
            public static string C5_Map_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Map_1", true, 0, true, false, null, null);
                }
            }

            public static string C5_Map_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Map_2", true, 0, true, false, null, null);
                }
            }

            public static string C5_Map_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Map_3", true, 0, true, false, null, null);
                }
            }

            public static string C5_Map_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Map_4", true, 0, true, false, null, null);
                }
            }

            public static string C5_Map_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Map_5", true, 0, true, false, null, null);
                }
            }

            public static string C5_Map_6
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Map_6", true, 0, true, false, null, null);
                }
            }

            public static string C5_Map_7
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Map_7", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C5 Start entries 1–5 use the same fixed argument list as every getter, so they are
            /// fetched exactly like the map and win lines around them.
            /// </summary>
            public static string C5_Start_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Start_1", true, 0, true, false, null, null);
                }
            }

            public static string C5_Start_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Start_2", true, 0, true, false, null, null);
                }
            }

            public static string C5_Start_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Start_3", true, 0, true, false, null, null);
                }
            }

            public static string C5_Start_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Start_4", true, 0, true, false, null, null);
                }
            }

            public static string C5_Start_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Start_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C5 Win runs from 1 to 7, longer than the five Win entries of C2, C3 and C4. C5_Win_6
            /// and C5_Win_7 appear only in this group.
            /// </summary>
            public static string C5_Win_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Win_1", true, 0, true, false, null, null);
                }
            }

            public static string C5_Win_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Win_2", true, 0, true, false, null, null);
                }
            }

            public static string C5_Win_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Win_3", true, 0, true, false, null, null);
                }
            }

            public static string C5_Win_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Win_4", true, 0, true, false, null, null);
                }
            }

            public static string C5_Win_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Win_5", true, 0, true, false, null, null);
                }
            }

            public static string C5_Win_6
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Win_6", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// C5_Win_7 is the last C-prefixed term. K10 entries follow it because 'C' sorts before
            /// 'K'.
            /// </summary>
            public static string C5_Win_7
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/C5_Win_7", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K groups appear in ordinal character order, which is why K10 and K11 come before K1.
            /// Comparing "K10_" with "K1_I", the third characters are '0' (0x30) and '_' (0x5F), so
            /// K10 sorts first. K groups shown here have Intro, Lose, Map, Start and Win terms, but
            /// no BattleDia or LoseBattle terms.
            /// </summary>
            public static string K10_Intro_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Intro_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K10 Lose entries run 1–4. Unlike the C groups, K10 has no separate LoseBattle set,
            /// so these four terms are its only loss lines.
            /// </summary>
            public static string K10_Lose_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Lose_1", true, 0, true, false, null, null);
                }
            }

            public static string K10_Lose_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Lose_2", true, 0, true, false, null, null);
                }
            }

            public static string K10_Lose_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Lose_3", true, 0, true, false, null, null);
                }
            }

            public static string K10_Lose_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Lose_4", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K10 Map entries run 1–5. Each looks up "Missions_Dialog/K10_Map_" followed by its
            /// number, for example "Missions_Dialog/K10_Map_4" for K10_Map_4.
            /// </summary>
            public static string K10_Map_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Map_1", true, 0, true, false, null, null);
                }
            }

            public static string K10_Map_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Map_2", true, 0, true, false, null, null);
                }
            }

            public static string K10_Map_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Map_3", true, 0, true, false, null, null);
                }
            }

            public static string K10_Map_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Map_4", true, 0, true, false, null, null);
                }
            }

            public static string K10_Map_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Map_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K10 Start runs 1–5 and begins at 1, unlike the C1 start entry shown earlier.
            /// </summary>
            public static string K10_Start_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Start_1", true, 0, true, false, null, null);
                }
            }

            public static string K10_Start_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Start_2", true, 0, true, false, null, null);
                }
            }

            public static string K10_Start_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Start_3", true, 0, true, false, null, null);
                }
            }

            public static string K10_Start_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Start_4", true, 0, true, false, null, null);
                }
            }

            public static string K10_Start_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Start_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K10 has three Win entries, fewer than any C group. Code shared between K10 and C
            /// groups cannot assume five win lines.
            /// </summary>
            public static string K10_Win_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Win_1", true, 0, true, false, null, null);
                }
            }

            public static string K10_Win_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Win_2", true, 0, true, false, null, null);
                }
            }

            public static string K10_Win_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K10_Win_3", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K11 comes after K10 since '1' (0x31) follows '0' (0x30) at the third character. It
            /// holds Intro 1, Lose 1–5, Map 1–4, Start 1–4 and Win 1–5.
            /// </summary>
            public static string K11_Intro_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Intro_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K11 Lose runs to 5, one more than K10, so per-group loss-line counts differ even
            /// between neighbouring K groups.
            /// </summary>
            public static string K11_Lose_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Lose_1", true, 0, true, false, null, null);
                }
            }

            public static string K11_Lose_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Lose_2", true, 0, true, false, null, null);
                }
            }

            public static string K11_Lose_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Lose_3", true, 0, true, false, null, null);
                }
            }

            public static string K11_Lose_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Lose_4", true, 0, true, false, null, null);
                }
            }

            public static string K11_Lose_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Lose_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K11 Map has four entries, the fewest Map entries of any group here.
            /// </summary>
            public static string K11_Map_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Map_1", true, 0, true, false, null, null);
                }
            }

            public static string K11_Map_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Map_2", true, 0, true, false, null, null);
                }
            }

            public static string K11_Map_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Map_3", true, 0, true, false, null, null);
                }
            }

            public static string K11_Map_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Map_4", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K11 Start also stops at 4, so K11_Start_4 is its last start term.
            /// </summary>
            public static string K11_Start_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Start_1", true, 0, true, false, null, null);
                }
            }

            public static string K11_Start_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Start_2", true, 0, true, false, null, null);
                }
            }

            public static string K11_Start_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Start_3", true, 0, true, false, null, null);
                }
            }

            public static string K11_Start_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Start_4", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K11 Win entries 1–5 end K11. The next term, K1_Intro_1, sorts after them because '_'
            /// has a higher code than any digit.
            /// </summary>
            public static string K11_Win_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Win_1", true, 0, true, false, null, null);
                }
            }

            public static string K11_Win_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Win_2", true, 0, true, false, null, null);
                }
            }

            public static string K11_Win_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Win_3", true, 0, true, false, null, null);
                }
            }

            public static string K11_Win_4
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Win_4", true, 0, true, false, null, null);
                }
            }

            public static string K11_Win_5
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K11_Win_5", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K1 terms come last in ordinal order even though 1 is numerically smaller than 10 and
            /// 11. Any search or insertion by name must follow character order, not numeric order.
            /// </summary>
            public static string K1_Intro_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K1_Intro_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// K1 Lose entries run 1–3 and are the last properties in this class. Like the others,
            /// each getter passes its literal path to Get and returns that result directly.
            /// </summary>
            public static string K1_Lose_1
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K1_Lose_1", true, 0, true, false, null, null);
                }
            }

            public static string K1_Lose_2
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K1_Lose_2", true, 0, true, false, null, null);
                }
            }

            public static string K1_Lose_3
            {
                get
                {
                    return ScriptLocalization.Get("Missions_Dialog/K1_Lose_3", true, 0, true, false, null, null);
                }
            }
        }
    }
}
