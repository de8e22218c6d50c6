/*
 * Exposes 139 get-only static string properties, and each getter passes one fixed key to
 * ScriptLocalization.Get and returns its result unchanged. Every key is "Events_Texts/" followed
 * by the property's own name. The other six arguments are the same literal list in every getter.
 * Nothing is stored, so every read is a fresh call, and the class has no state and no
 * initialization order to respect. Properties are grouped by their K7, K8 or K9 prefix, then by
 * Evt number, and are sorted by name throughout.
 */
namespace I2.Loc {
    public static partial class ScriptLocalization {
        public static partial class Events_Texts {
            /// <summary>
            /// The K7_Evt_4 properties here are Dia_3_Desc_1, Dia_3_Desc_2, Dia_4_Desc_1 and Name,
            /// four in all. Every property in this class has this shape: a static getter with no
            /// backing field, so reading it twice makes two calls to Get.
            /// </summary>
            public static string K7_Evt_4_Dia_3_Desc_1 {
                get {
                    // Builds nothing at run time: the key is a single literal, and the @ prefix
                    // changes nothing because the key holds no backslashes or quotes. The
                    // arguments after the key are identical in all 139 getters, so changing how
                    // one text is fetched means changing every getter, or changing Get itself.
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Numbered suffixes such as Desc_1 and Desc_2 are compared as text in the sort, so
            /// they stay in numeric order only while the number is a single digit.
            /// </summary>
            public static string K7_Evt_4_Dia_3_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_4_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_4_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Name sorts after every Dia_ key because 'N' follows 'D'. That is why each group's
            /// Name property comes last in its group, not first.
            /// </summary>
            public static string K7_Evt_4_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_4_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K7_Evt_5 has 13 properties: Dia_1_Desc_1 (1), three Opt pairs (6), Dia_2_Desc_1 and
            /// Dia_3_Desc_1 (2), Dia_4_Desc_1 to Dia_4_Desc_3 (3) and Name (1), giving 1+6+2+3+1 =
            /// 13.
            /// </summary>
            public static string K7_Evt_5_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Each Opt number has a Desc and a Name property, with Desc first because "Desc" sorts
            /// before "Name". Three numbers give six properties, from Opt_1_Desc to Opt_3_Name.
            /// </summary>
            public static string K7_Evt_5_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Unlike every other Dia_4 in this class, which has only Desc_1, this one runs to
            /// Desc_3. Callers that step through Dia_4 texts must not assume a single entry.
            /// </summary>
            public static string K7_Evt_5_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_4_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_5_Dia_4_Desc_3 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Dia_4_Desc_3", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// A caller that keeps the returned string keeps the text as it was at the time of the
            /// read, because strings are immutable and this getter caches nothing. Reading the
            /// property again is the only way to pick up a different result from Get.
            /// </summary>
            public static string K7_Evt_5_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_5_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K7_Evt_6 has 12 properties: Dia_1_Desc_1 and Dia_1_Desc_2 (2), three Opt pairs (6),
            /// one Desc_1 each for Dia_2, Dia_3 and Dia_4 (3) and Name (1), giving 2+6+3+1 = 12.
            /// </summary>
            public static string K7_Evt_6_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_1_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K7_Evt_6_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Closes K7_Evt_6. The next property starts the K8 prefix, which sorts after every K7
            /// name because '8' follows '7'.
            /// </summary>
            public static string K7_Evt_6_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K7_Evt_6_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K8_Evt_1 has the same 12-property layout as K7_Evt_6, with two Dia_1 Desc keys. Its
            /// keys differ from K7_Evt_6's only in the K8_Evt_1 prefix, so a key typed with the
            /// wrong prefix would compile and still look up a real but different entry.
            /// </summary>
            public static string K8_Evt_1_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_1_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_1_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Ends K8_Evt_1. From here the K8 groups carry a single Dia_1 Desc key, one fewer than
            /// this group.
            /// </summary>
            public static string K8_Evt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_1_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K8_Evt_2 has 11 properties: one Dia_1 Desc (1), three Opt pairs (6), one Desc_1 each
            /// for Dia_2 to Dia_4 (3) and Name (1), giving 1+6+3+1 = 11.
            /// </summary>
            public static string K8_Evt_2_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Opt properties directly follow the single Dia_1_Desc_1 here, because "Desc_1" sorts
            /// before "Opt_1".
            /// </summary>
            public static string K8_Evt_2_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_2_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_2_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_2_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_2_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_2_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_2_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_2_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_2_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// With no Dia_1_Desc_2 in this group, no property named K8_Evt_2_Dia_1_Desc_2 exists,
            /// and any code that refers to one fails to compile.
            /// </summary>
            public static string K8_Evt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_2_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K8_Evt_3 repeats the 11-property layout of K8_Evt_2. Only the Evt number in each key
            /// and name differs.
            /// </summary>
            public static string K8_Evt_3_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_3_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Closes K8_Evt_3. Five lines separate each property from the next, so an added
            /// property has to go in the sorted spot to keep the groups readable.
            /// </summary>
            public static string K8_Evt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_3_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K8_Evt_4 also has 11 properties with the one-Desc Dia_1 layout, from Dia_1_Desc_1
            /// through Name.
            /// </summary>
            public static string K8_Evt_4_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_4_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Ends K8_Evt_4. Every getter in it passes its own name after the slash, so
            /// K8_Evt_4_Name reads "Events_Texts/K8_Evt_4_Name".
            /// </summary>
            public static string K8_Evt_4_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_4_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K8_Evt_5 is the last K8 group and has 11 properties. All four K8 groups after
            /// K8_Evt_1 share the layout of one Dia_1 Desc, three Opt pairs, single Desc_1 keys for
            /// Dia_2 to Dia_4, and Name.
            /// </summary>
            public static string K8_Evt_5_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K8_Evt_5_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Last K8 property. The K9 prefix follows, sorted after K8 because '9' follows '8'.
            /// </summary>
            public static string K8_Evt_5_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K8_Evt_5_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K9_Evt_1 has 12 properties and returns to two Dia_1 Desc keys: 2+6+3+1 = 12,
            /// counting Desc keys, Opt pairs, Dia_2 to Dia_4 and Name in that order.
            /// </summary>
            public static string K9_Evt_1_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Dia_1_Desc_2 sits between Dia_1_Desc_1 and the Opt keys. Code that shows these texts
            /// in sequence can rely on this order only by name, not on declaration order, because
            /// C# member order does not affect lookup.
            /// </summary>
            public static string K9_Evt_1_Dia_1_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_1_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Closes K9_Evt_1. A new group begins wherever the Evt number in the name changes.
            /// </summary>
            public static string K9_Evt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_1_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K9_Evt_2 repeats the 12-property layout of K9_Evt_1, two Dia_1 Desc keys included.
            /// </summary>
            public static string K9_Evt_2_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_1_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_2_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Ends K9_Evt_2. Like every getter here, it calls Get directly, with no null check or
            /// default string in this class.
            /// </summary>
            public static string K9_Evt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_2_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K9_Evt_3 is the third K9 group in a row with the 12-property, two-Desc layout.
            /// </summary>
            public static string K9_Evt_3_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_1_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_3_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Ends K9_Evt_3. The next group is the largest in this class.
            /// </summary>
            public static string K9_Evt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_3_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// K9_Evt_4 has 14 properties: Dia_1_Desc_1 to Dia_1_Desc_3 (3), three Opt pairs (6),
            /// Dia_2_Desc_1 (1), Dia_3_Desc_1 and Dia_3_Desc_2 (2), Dia_4_Desc_1 (1) and Name (1),
            /// giving 3+6+1+2+1+1 = 14.
            /// </summary>
            public static string K9_Evt_4_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_1_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// The only Dia_1 in this class with a third Desc key.
            /// </summary>
            public static string K9_Evt_4_Dia_1_Desc_3 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Desc_3", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_1_Opt_2_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_1_Opt_2_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_1_Opt_3_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_1_Opt_3_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_2_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Dia_3 has two Desc keys in this group. Every other Dia_3 in this class has one,
            /// apart from K7_Evt_4's.
            /// </summary>
            public static string K9_Evt_4_Dia_3_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_3_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_3_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_4_Dia_4_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// Closes K9_Evt_4. Its Name comes after Dia_4_Desc_1 by the same 'N'-after-'D' rule as
            /// in every group.
            /// </summary>
            public static string K9_Evt_4_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_4_Name", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// The K9_Evt_5 properties here are Dia_1_Desc_1, Dia_1_Desc_2, Opt_1_Desc and
            /// Opt_1_Name, four in all.
            /// </summary>
            public static string K9_Evt_5_Dia_1_Desc_1 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_5_Dia_1_Desc_2 {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }
            public static string K9_Evt_5_Dia_1_Opt_1_Desc {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            /// <summary>
            /// The last property in the class. Any new K9_Evt_5 name that sorts after Opt_1_Name
            /// goes below it, inside the class braces.
            /// </summary>
            public static string K9_Evt_5_Dia_1_Opt_1_Name {
                get {
                    return ScriptLocalization.Get(@"Events_Texts/K9_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }
        }
    }
}
