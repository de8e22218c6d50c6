/*
 * Gives each of 139 static string properties a fixed lookup key and returns whatever
 * ScriptLocalization.Get yields for that key at the moment the property is read. Every getter
 * passes a literal made of "Events_Texts/" plus its own property name, followed by the same
 * argument list, so the properties differ only in key text. Callers read a property, such as
 * ScriptLocalization.Events_Texts.K1_Evt_1_Name, instead of typing the key string. Nothing here
 * stores a result, so each read is a fresh Get call. The properties are ordered by key text, and
 * that order has no effect on behaviour.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// First entries of the K1_Evt_1 group. Here it holds Dia_1_Opt_2_Name, the Dia_1_Opt_3
            /// Desc and Name pair, Desc_1 for each of Dia_2, Dia_3 and Dia_4, and Name, seven keys
            /// in all. As a traced example, this property asks Get for "Events_Texts/" joined to
            /// "K1_Evt_1_Dia_1_Opt_2_Name", which gives "Events_Texts/K1_Evt_1_Dia_1_Opt_2_Name".
            /// </summary>
            public static string K1_Evt_1_Dia_1_Opt_2_Name
            {
                // The property has only a getter and no backing field. It cannot be assigned and
                // keeps no value between reads, so every read runs this body and calls Get again.
                get
                {
                    // The six arguments after the key are true, 0, true, false, null and a null
                    // cast to string, and they are identical in all 139 getters. That makes the
                    // key the only thing that tells the entries apart. The cast gives the last
                    // null the static type string, which the compiler uses to choose among Get
                    // overloads. Changing these arguments in one getter alone would make that
                    // entry behave unlike every other entry.
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    // The key is a plain string literal, so the compiler never checks it against
                    // the property name. A mistyped literal still compiles and asks Get for a
                    // different entry. Renaming the property leaves the key as it was, so a rename
                    // must be paired with a deliberate decision about the literal.
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    // Each Desc key is paired with a Name key for the same Dia_1_Opt_3, differing
                    // only in the last segment. Each getter asks Get for its own entry, and
                    // neither value is derived from the other, so a caller that needs both reads
                    // both properties.
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    // Dia_2, Dia_3 and Dia_4 each have a single Desc_1 key in this group. Each is
                    // a separate lookup with no link to Dia_1 beyond the shared K1_Evt_1 prefix in
                    // its text.
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Name sorts after every Dia_ key of the same group because "N" follows "D" in ordinal
            /// order. That is why each group in this class ends with its Name property. The
            /// position only affects reading order in the source, not the lookup.
            /// </summary>
            public static string K1_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K1_Evt_2 is the first group here with the eleven-key shape: Dia_1_Desc_1, a Desc and
            /// Name pair for each of Dia_1_Opt_1, Opt_2 and Opt_3, Desc_1 for Dia_2 to Dia_4, and
            /// Name. K1_Evt_4, K2_Evt_1 and K2_Evt_3 follow this same shape.
            /// </summary>
            public static string K1_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Opt_1_Desc comes before Opt_1_Name because "D" sorts before "N". Within each
            /// Dia_1_Opt_ pair in this class the Desc property always sits first.
            /// </summary>
            public static string K1_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Closes the K1_Evt_2 group with the key "Events_Texts/K1_Evt_2_Name". The getter is
            /// identical in form to K1_Evt_1_Name apart from the digit in the literal, so copying a
            /// getter to make a new one means editing only that literal and the property name.
            /// </summary>
            public static string K1_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K1_Evt_3 adds Dia_1_Desc_2 to the eleven-key shape, giving twelve keys. K1_Evt_5,
            /// K2_Evt_4, K2_Evt_5 and K3_Evt_1 share this twelve-key shape.
            /// </summary>
            public static string K1_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// The number after Desc is only key text. Desc_2 is looked up on its own, with no
            /// check here that Desc_1 exists or was read first, and no getter joins the two into
            /// one string.
            /// </summary>
            public static string K1_Evt_3_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Name key for the K1_Evt_3 group, read the same way as every other Name property: one
            /// Get call with "Events_Texts/K1_Evt_3_Name".
            /// </summary>
            public static string K1_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K1_Evt_4 follows the eleven-key shape of K1_Evt_2, with a single Dia_1_Desc_1 and no
            /// Desc_2.
            /// </summary>
            public static string K1_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Name key of K1_Evt_4. The value comes straight from Get with nothing added or
            /// trimmed here, so any formatting of the text lies with the entry itself.
            /// </summary>
            public static string K1_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_4_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K1_Evt_5 repeats the twelve-key shape of K1_Evt_3: Dia_1 has Desc_1 and Desc_2, then
            /// the three Opt pairs, the Dia_2 to Dia_4 Desc_1 keys and Name.
            /// </summary>
            public static string K1_Evt_5_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_5_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Name key of K1_Evt_5. Like every getter, it is static, so no instance of any class
            /// is needed to read it.
            /// </summary>
            public static string K1_Evt_5_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_5_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K1_Evt_6 is the largest K1 group, with fourteen keys. Besides Dia_1_Desc_2, both
            /// Dia_2 and Dia_3 carry Desc_1 and Desc_2, while Dia_4 keeps only Desc_1.
            /// </summary>
            public static string K1_Evt_6_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_1_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// A traced example of the extra keys in this group: Dia_2 with suffix Desc_2 gives
            /// "Events_Texts/K1_Evt_6_Dia_2_Desc_2". That is a different entry from Dia_2_Desc_1
            /// and from Dia_1_Desc_2, even though all three share the digit 2.
            /// </summary>
            public static string K1_Evt_6_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_2_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Dia_3_Desc_2 sorts between Dia_3_Desc_1 and Dia_4_Desc_1 because the comparison
            /// reaches "3" against "4" before it reaches the Desc suffix.
            /// </summary>
            public static string K1_Evt_6_Dia_3_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_3_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K1_Evt_6_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Last K1 entry. All K1 keys come before the K2 ones because "K1" sorts before "K2".
            /// The change of prefix does not change the argument list passed to Get.
            /// </summary>
            public static string K1_Evt_6_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K1_Evt_6_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K2_Evt_1 opens the K2 keys with the eleven-key shape. Its getters read K2 entries
            /// only because the literal starts with "Events_Texts/K2_"; nothing else in the call
            /// differs from the K1 getters.
            /// </summary>
            public static string K2_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Name key of K2_Evt_1, "Events_Texts/K2_Evt_1_Name". It is not the same entry as
            /// K1_Evt_1_Name, because the prefix digit is part of the key.
            /// </summary>
            public static string K2_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K2_Evt_2 has fourteen keys: Dia_1 has Desc_1 and Desc_2, the three Opt pairs follow,
            /// Dia_2 and Dia_3 each have Desc_1, and Dia_4 has Desc_1, Desc_2 and Desc_3.
            /// </summary>
            public static string K2_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_2_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_4_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Desc_3 of K2_Evt_2 Dia_4 is the only third Desc key in this class. It sorts after
            /// Desc_2 and before the group's Name, and is looked up as
            /// "Events_Texts/K2_Evt_2_Dia_4_Desc_3".
            /// </summary>
            public static string K2_Evt_2_Dia_4_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Dia_4_Desc_3", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Name key of K2_Evt_2. It is read after the three Dia_4 Desc keys in source order
            /// only, since each property is fetched on its own whenever a caller reads it.
            /// </summary>
            public static string K2_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K2_Evt_3 returns to the eleven-key shape, with one Desc key for Dia_1 and Desc_1
            /// only for Dia_2 to Dia_4.
            /// </summary>
            public static string K2_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Name key of K2_Evt_3. Its literal must match this property name character for
            /// character to reach the same entry the name suggests.
            /// </summary>
            public static string K2_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K2_Evt_4 has the twelve-key shape, with Dia_1_Desc_1 and Dia_1_Desc_2 ahead of its
            /// three Opt pairs.
            /// </summary>
            public static string K2_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Name key of K2_Evt_4, fetched with the same fixed arguments as every other getter in
            /// the class.
            /// </summary>
            public static string K2_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_4_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K2_Evt_5 has the twelve-key shape, the same as K2_Evt_4 and K1_Evt_5.
            /// </summary>
            public static string K2_Evt_5_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K2_Evt_5_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Last K2 entry, "Events_Texts/K2_Evt_5_Name". The K3 keys follow because "K3" sorts
            /// after "K2".
            /// </summary>
            public static string K2_Evt_5_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K2_Evt_5_Name", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// K3_Evt_1 is the only K3 group in this class and has the twelve-key shape: Dia_1 with
            /// Desc_1 and Desc_2, three Opt pairs, Desc_1 for Dia_2 to Dia_4, and Name.
            /// </summary>
            public static string K3_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Opt_1_Name for K3_Evt_1 resolves to "Events_Texts/K3_Evt_1_Dia_1_Opt_1_Name". The
            /// getter returns that entry's text unchanged, just as the K1 and K2 Opt getters do.
            /// </summary>
            public static string K3_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            public static string K3_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, (string)null);
                }
            }

            /// <summary>
            /// Final property in the class and the last key in sort order. Adding a key means
            /// adding another getter of this same form. Placing it in sorted position keeps the
            /// grouping readable, though any position would work the same.
            /// </summary>
            public static string K3_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/K3_Evt_1_Name", true, 0, true, false, null, (string)null);
                }
            }
        }
    }
}
