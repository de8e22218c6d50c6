/*
 * Exposes fixed localization keys for in-game event texts as static string properties on the
 * nested ScriptLocalization.Events_Texts class. Each getter builds nothing: it passes one literal
 * key, always the category prefix "Events_Texts/" followed by the property's own name, to
 * ScriptLocalization.Get with the same six trailing arguments, and returns whatever Get produces.
 * The class holds no fields and no cache, so every read is a fresh call into Get and no call order
 * is required between properties. Keys follow an Evt, Dia, Desc or Opt, Name pattern and appear
 * sorted by key, so SZ1 entries come before T1, and T1 entries before T2.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// Reading this property calls Get with the key
            /// "Events_Texts/SZ1_Evt_2_Dia_1_Opt_3_Desc", which is the 13-character prefix
            /// "Events_Texts/" plus the property name. The name and the key string are kept in step
            /// only by hand, so renaming the property leaves the key unchanged, and a typo in the
            /// key compiles without complaint.
            /// </summary>
            public static string SZ1_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    // The trailing arguments true, 0, true, false, null, null are identical in
                    // every getter here. Editing them in one call makes only that entry behave
                    // differently from its neighbours.
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// This option has two separate keys, a _Desc and a _Name, and each is fetched by its
            /// own property. Reading one never reads the other, so a caller that shows both makes
            /// two Get calls.
            /// </summary>
            public static string SZ1_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogues 2, 3 and 4 of this event each have a single Desc_1 key and no option keys
            /// among the entries here.
            /// </summary>
            public static string SZ1_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The event's own _Name key sorts after all of its Dia keys because "D" precedes "N"
            /// in ordinal order. For example, "SZ1_Evt_2_Dia_4_Desc_1" comes before
            /// "SZ1_Evt_2_Name".
            /// </summary>
            public static string SZ1_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Event 3 opens with a first dialogue that has two description keys, Desc_1 and
            /// Desc_2, each read as a separate Get call.
            /// </summary>
            public static string SZ1_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_3_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Options are numbered Opt_1 to Opt_3 under Dia_1. Within each option, _Desc sorts
            /// before _Name, which is why each option's description property precedes its name.
            /// </summary>
            public static string SZ1_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The second option follows the same Desc-then-Name pair, with keys
            /// "Events_Texts/SZ1_Evt_3_Dia_1_Opt_2_Desc" and "..._Opt_2_Name".
            /// </summary>
            public static string SZ1_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The third and last option of this dialogue's set. Opt_3 sorts after Opt_2 and before
            /// Dia_2, because "O" precedes the "_" that follows "Dia" only after "1" is compared.
            /// In practice, every Dia_1 key sorts ahead of every Dia_2 key.
            /// </summary>
            public static string SZ1_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogues 2 and 3 of event 3 each carry one description key.
            /// </summary>
            public static string SZ1_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogue 4 of event 3 has two description keys, Desc_1 and Desc_2, so a caller
            /// showing both reads this property and the next.
            /// </summary>
            public static string SZ1_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_3_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The name key for event 3 follows its last dialogue key, "SZ1_Evt_3_Dia_4_Desc_2", in
            /// sort order.
            /// </summary>
            public static string SZ1_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Event 4 repeats the layout of event 3's first dialogue: two descriptions, then three
            /// options, each with a Desc and a Name key.
            /// </summary>
            public static string SZ1_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_4_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Key passed to Get is "Events_Texts/SZ1_Evt_4_Dia_1_Opt_1_Desc". The property name is
            /// the key with the prefix removed.
            /// </summary>
            public static string SZ1_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The name of option 2 for event 4. Its description comes from the separate property
            /// just above.
            /// </summary>
            public static string SZ1_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Last option key of event 4's first dialogue. The next entry moves on to Dia_2.
            /// </summary>
            public static string SZ1_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogues 2 through 4 of event 4 each have one Desc_1 key.
            /// </summary>
            public static string SZ1_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for event 4. Like the other _Name keys, it is looked up on each read rather
            /// than stored.
            /// </summary>
            public static string SZ1_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_4_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Event 5's first dialogue has eight description keys, Desc_1 through Desc_8, more
            /// than any other dialogue here. Each is a separate property and a separate Get call.
            /// </summary>
            public static string SZ1_Evt_5_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The second of the eight description keys under SZ1_Evt_5_Dia_1.
            /// </summary>
            public static string SZ1_Evt_5_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_1_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Desc_3", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_1_Desc_4
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Desc_4", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The fifth description key. The sequence runs without gaps from Desc_1 to Desc_8.
            /// </summary>
            public static string SZ1_Evt_5_Dia_1_Desc_5
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Desc_5", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_1_Desc_6
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Desc_6", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_1_Desc_7
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Desc_7", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Desc_8 is the highest description index present for this dialogue. The options that
            /// follow sort after it because "D" precedes "O".
            /// </summary>
            public static string SZ1_Evt_5_Dia_1_Desc_8
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Desc_8", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Options for event 5 follow the same three-option, Desc-then-Name layout as events 3
            /// and 4.
            /// </summary>
            public static string SZ1_Evt_5_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The third option's description. Its matching name is the next property.
            /// </summary>
            public static string SZ1_Evt_5_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogues 2 to 4 of event 5 each have a single description key.
            /// </summary>
            public static string SZ1_Evt_5_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string SZ1_Evt_5_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for event 5, and the last SZ1 entry. Keys beginning with T sort after those
            /// beginning with SZ1, since "S" precedes "T".
            /// </summary>
            public static string SZ1_Evt_5_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/SZ1_Evt_5_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The T1 group begins here and uses the same Evt, Dia, Desc and Opt key scheme. The
            /// key passed is "Events_Texts/T1_Evt_1_Dia_1_Desc_1".
            /// </summary>
            public static string T1_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Second description of T1 event 1's first dialogue, read independently of Desc_1.
            /// </summary>
            public static string T1_Evt_1_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Options 1 to 3 of T1 event 1, each a Desc and Name pair fetched through its own Get
            /// call.
            /// </summary>
            public static string T1_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogue 2 has one description key. Dialogue 3, which follows, has two.
            /// </summary>
            public static string T1_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The second description of dialogue 3. A caller showing the full dialogue reads both
            /// Desc_1 and Desc_2.
            /// </summary>
            public static string T1_Evt_1_Dia_3_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogue 4 of T1 event 1 also has two description keys.
            /// </summary>
            public static string T1_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_1_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for T1 event 1, placed after all of its dialogue keys by sort order.
            /// </summary>
            public static string T1_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// T1 event 2's first dialogue has only one description key before its options, unlike
            /// T1 event 1, which has two.
            /// </summary>
            public static string T1_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Option keys for T1 event 2. As elsewhere, _Desc precedes _Name within each option
            /// number.
            /// </summary>
            public static string T1_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogues 2 to 4 of T1 event 2 each have one description key.
            /// </summary>
            public static string T1_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for T1 event 2.
            /// </summary>
            public static string T1_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// T1 event 3's first dialogue has three description keys, Desc_1 to Desc_3, read as
            /// three separate Get calls.
            /// </summary>
            public static string T1_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_3_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Third description, the highest index for this dialogue. The option keys follow.
            /// </summary>
            public static string T1_Evt_3_Dia_1_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Desc_3", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Three options for T1 event 3, each with a description and a name key.
            /// </summary>
            public static string T1_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogue 2 has one description key, while dialogue 3 has two.
            /// </summary>
            public static string T1_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Second description of dialogue 3 of T1 event 3.
            /// </summary>
            public static string T1_Evt_3_Dia_3_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogue 4 has a single description key here, unlike dialogue 4 of T1 event 1, which
            /// has two.
            /// </summary>
            public static string T1_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for T1 event 3.
            /// </summary>
            public static string T1_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// T1 event 4 opens with two description keys before its three options.
            /// </summary>
            public static string T1_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_4_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Key "Events_Texts/T1_Evt_4_Dia_1_Opt_1_Desc". Its name counterpart is the next
            /// property.
            /// </summary>
            public static string T1_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Third option's description for T1 event 4.
            /// </summary>
            public static string T1_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogues 2 to 4 of T1 event 4 each have one description key.
            /// </summary>
            public static string T1_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for T1 event 4.
            /// </summary>
            public static string T1_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_4_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// T1 event 5's first dialogue has four description keys, Desc_1 to Desc_4.
            /// </summary>
            public static string T1_Evt_5_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_1_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Desc_3", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Fourth and highest description index for this dialogue. The options follow.
            /// </summary>
            public static string T1_Evt_5_Dia_1_Desc_4
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Desc_4", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Three options for T1 event 5, in the same Desc-then-Name order.
            /// </summary>
            public static string T1_Evt_5_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogues 2 to 4 each have a single description key.
            /// </summary>
            public static string T1_Evt_5_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T1_Evt_5_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for T1 event 5, and the last T1 entry. T2 keys follow because "1" precedes
            /// "2" in ordinal comparison.
            /// </summary>
            public static string T1_Evt_5_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T1_Evt_5_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The T2 group starts. Its first dialogue has one description key, then three options.
            /// </summary>
            public static string T2_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Option keys for T2 event 1, each pair read through two separate properties.
            /// </summary>
            public static string T2_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dialogues 2 to 4 of T2 event 1 each have one description key.
            /// </summary>
            public static string T2_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for T2 event 1. The string passed is "Events_Texts/T2_Evt_1_Name".
            /// </summary>
            public static string T2_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// T2 event 2 has the same layout as T2 event 1: one description, three options, then
            /// one description for each of dialogues 2 to 4.
            /// </summary>
            public static string T2_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// First option description for T2 event 2. Its name key is read by the following
            /// property.
            /// </summary>
            public static string T2_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Single description key for dialogue 2. Dialogues 3 and 4 follow with one key each.
            /// </summary>
            public static string T2_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string T2_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Name key for T2 event 2.
            /// </summary>
            public static string T2_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The last property here, for T2 event 3's first description. It follows the same
            /// pattern: the key is "Events_Texts/" plus the property name, and Get is called on
            /// every read.
            /// </summary>
            public static string T2_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/T2_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
        }
    }
}
