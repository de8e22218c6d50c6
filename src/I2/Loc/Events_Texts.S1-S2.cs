/*
 * Exposes localized text for one group of terms as static read-only string properties, and each
 * one hands a fixed term key to ScriptLocalization.Get and returns what that call yields. Every
 * key shown is the prefix "Events_Texts/" followed by the property's own name, so callers use a
 * member the compiler checks, such as ScriptLocalization.Events_Texts.S1_Evt_2_Name, instead of
 * typing the key string. Nothing is stored here: there are no fields, and the getters can be read
 * at any time and in any order. The properties are listed in ascending ordinal order of their
 * keys, with all S1 keys first and then S2.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// No getter here has a backing field, so each read calls Get again instead of
            /// returning a saved string. A change in whatever Get depends on shows up on the next
            /// read. A string the caller has already copied into its own variable keeps the text it
            /// had when it was read. Reading the same property in a loop repeats the lookup on
            /// every pass.
            /// </summary>
            public static string S1_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    // The key is a plain literal that repeats the property name after the
                    // "Events_Texts/" prefix, and nothing links the two. Renaming the property
                    // leaves the requested term unchanged, and editing only the literal makes the
                    // name and the key disagree. The six trailing arguments (true, 0, true, false,
                    // null, null) are the same in every getter here, so changing how one term is
                    // fetched must be repeated in all of them to keep every lookup alike.
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Entries follow ordinal string order of their keys. Within one Opt number, the Desc
            /// key comes before the Name key because 'D' (0x44) sorts before 'N' (0x4E), which is
            /// why Opt_3_Desc sits above Opt_3_Name. Keeping new entries in this order makes a
            /// skipped or repeated key easy to spot when scanning the list.
            /// </summary>
            public static string S1_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dia_2_Desc_1 follows every Dia_1 key of S1_Evt_1 because the keys first differ at
            /// the digit after "Dia_", and '2' sorts after '1'. The same comparison puts Dia_3 and
            /// Dia_4 next, in that order.
            /// </summary>
            public static string S1_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S1_Evt_1_Name comes after all the Dia_ keys of S1_Evt_1 because, at the first
            /// differing character, "Dia" begins with 'D' and "Name" with 'N'. That is why an
            /// Evt_n_Name entry sits below its Dia_ entries throughout the list.
            /// </summary>
            public static string S1_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// In S1_Evt_2_Dia_1, the numbered Desc_1 to Desc_4 keys come before every Opt_ key
            /// because 'D' sorts before 'O'. Each numbered text is a separate property, and this
            /// class has no array or indexer. Getting Desc_1 through Desc_4 through this class
            /// therefore means reading four separate properties by name.
            /// </summary>
            public static string S1_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_1_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Desc_3", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The trailing numbers are compared as text, not as values. For example, a key ending
            /// in Desc_10 would sort between Desc_1 and Desc_2: "Desc_1" is a prefix of "Desc_10",
            /// so it comes first, and then '1' sorts before '2' at the next differing position. The
            /// same applies to the Evt, Dia and Opt numbers.
            /// </summary>
            public static string S1_Evt_2_Dia_1_Desc_4
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Desc_4", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// In this block the Opt_ entries come in Desc/Name pairs numbered 1 to 3. Each pair
            /// shares the prefix S1_Evt_2_Dia_1_Opt_n_, so the two texts for one Opt number differ
            /// only in the last segment of their keys.
            /// </summary>
            public static string S1_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The getter adds nothing to what Get returns: it does no trimming, formatting or
            /// substitution. Any shaping of the text happens inside Get, through the fixed
            /// arguments it receives, or in the caller after the read.
            /// </summary>
            public static string S1_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Every property has only a get accessor, so assigning to one, such as setting
            /// S1_Evt_2_Name, is a compile error. The text can change only through what Get
            /// returns.
            /// </summary>
            public static string S1_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S1_Evt_3 keys follow S1_Evt_2_Name because the first differing character is the Evt
            /// digit, '3' against '2'. That earlier difference decides the order before the later
            /// "Dia" against "Name" difference is ever reached.
            /// </summary>
            public static string S1_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_3_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Only property names must be unique; the compiler does not check the key literals.
            /// Two getters that pass the same literal both compile, and both return the same term's
            /// text. Checking the literal against the name when adding an entry is the only guard.
            /// </summary>
            public static string S1_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_3_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_4_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Get receives only the literal inside a getter. A new property made by copying a
            /// neighbouring getter and renaming just the property keeps requesting the neighbour's
            /// key, and returns its text, until the literal is edited too.
            /// </summary>
            public static string S1_Evt_5_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_2_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_5_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_5_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_2_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_3_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The number is part of the member name and is not counted at run time. A further text
            /// for S1_Evt_6_Dia_4 therefore needs both a new property and a matching new term.
            /// Following the ordering rule above, that property belongs directly below this one.
            /// </summary>
            public static string S1_Evt_6_Dia_4_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Dia_4_Desc_3", true, 0, true, false, null, null);
                }
            }

            public static string S1_Evt_6_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S1_Evt_6_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// All S2 keys sort after all S1 keys because the keys first differ at the second
            /// character, '2' against '1'. This makes S2_Evt_1_Dia_1_Desc_1 the first S2 entry,
            /// directly after S1_Evt_6_Name.
            /// </summary>
            public static string S2_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_1_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Desc_3", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_3_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Evt numbers are compared as text, like the other numbers. A hypothetical S2_Evt_10
            /// key would sort after S2_Evt_1_Name and before S2_Evt_2_Dia_1_Desc_1. At the digit
            /// after "Evt_", '1' ties, then '0' sorts before '_', so S2_Evt_10 lands between the
            /// Evt_1 and Evt_2 blocks.
            /// </summary>
            public static string S2_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// S2_Evt_4_Dia_1 has a single Desc entry, yet its key still ends in _Desc_1, matching
            /// the numbered form used elsewhere. A second text can then be added as Desc_2 beside
            /// it without renaming this property or its term. Here the list goes straight from
            /// Desc_1 to Opt_1_Desc.
            /// </summary>
            public static string S2_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_4_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The S2_Evt_5 entries are the last keys in ordinal order in this declaration. They
            /// begin, like the other blocks, with the Dia_1 Desc keys, followed by the Opt_ pairs.
            /// </summary>
            public static string S2_Evt_5_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_5_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_5_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_5_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_5_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_5_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_5_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_5_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string S2_Evt_5_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// This is the highest key in ordinal order within this declaration. Any entry whose
            /// key sorts after "Events_Texts/S2_Evt_5_Dia_3_Desc_1" goes below this getter to keep
            /// the ordering intact.
            /// </summary>
            public static string S2_Evt_5_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/S2_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
        }
    }
}
