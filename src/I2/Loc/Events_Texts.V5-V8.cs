/*
 * Turns a fixed set of localization keys under the "Events_Texts/" prefix into static string
 * properties, so callers can read text through a named member instead of a raw key string. Each of
 * the 138 getters makes one call to ScriptLocalization.Get with its own key and returns that
 * call's result unchanged. The arguments after the key are the same in every getter. No fields are
 * kept, so nothing is cached and no state is shared; every read calls Get again, and properties
 * can be read in any order. Both enclosing classes are declared static and partial, so every
 * member name here must stay unique across all declarations of those classes.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// The key passed to Get is "Events_Texts/" followed by the property's own name; here
            /// that is "Events_Texts/V5_Evt_2_Dia_1_Opt_1_Desc". The compiler does not link the
            /// two. Renaming the property leaves the key unchanged, and editing only the key makes
            /// the same property fetch a different term. The V5_Evt_2 group that starts here has 13
            /// getters: Opt_1 to Opt_3 under Dia_1 (each with a Desc and a Name), Dia_2 Desc_1 and
            /// Desc_2, Dia_3 Desc_1, Dia_4 Desc_1 to Desc_3, and the group's Name.
            /// </summary>
            public static string V5_Evt_2_Dia_1_Opt_1_Desc
            {
                // Only a getter is declared, so callers cannot assign the text. A value read here
                // can differ between two reads only through what ScriptLocalization.Get returns,
                // because nothing is stored in this class.
                get
                {
                    // The six literals after the key (true, 0, true, false, null, null) appear
                    // unchanged in every return line of this class, so the key string is the only
                    // thing that differs between properties. Changing how one term is fetched
                    // therefore makes it behave unlike its 137 neighbours unless every return line
                    // gets the same edit.
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// Each option's Desc getter comes before its Name getter because ordinal order puts
            /// "D" before "N". The whole list follows the ordinal order of its keys, but
            /// declaration order has no effect on any lookup.
            /// </summary>
            public static string V5_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Opt_2 follows the same pattern as Opt_1: "Events_Texts/V5_Evt_2_Dia_1_Opt_2_Desc"
            /// and, below it, the matching _Name key. Each option under Dia_1 is a Desc/Name pair,
            /// so adding or removing an option means touching both getters.
            /// </summary>
            public static string V5_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Opt_3 is the highest option number in every group in this list, and options appear
            /// only under Dia_1. For example, the V5_Evt_2 options span six getters, Opt_1_Desc
            /// through Opt_3_Name.
            /// </summary>
            public static string V5_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dia_2 in this group has two numbered Desc keys. The number is only part of the key
            /// text: nothing here joins or orders Desc_1 and Desc_2, and each is fetched by its own
            /// independent Get call.
            /// </summary>
            public static string V5_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_2_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_2_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Dia_4 of V5_Evt_2 carries three Desc keys, from Desc_1 here through Desc_3 two
            /// getters below. Each key differs only in its final digit, so a typo in that digit
            /// silently fetches a sibling term rather than failing at compile time.
            /// </summary>
            public static string V5_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_2_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// Desc_3 appears only once in this list, here under V5_Evt_2_Dia_4. Every other Dia
            /// block stops at Desc_1 or Desc_2.
            /// </summary>
            public static string V5_Evt_2_Dia_4_Desc_3
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_4_Desc_3", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// A group's Name key has no Dia or Opt segment, for example
            /// "Events_Texts/V5_Evt_2_Name". It comes after all of the group's Dia keys because
            /// "Dia" sorts before "Name".
            /// </summary>
            public static string V5_Evt_2_Name
            {
                get
                {
                    // Reading V5_Evt_2_Name three times makes three Get calls. A caller that
                    // stores the returned string keeps the text from that particular read.
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The V5_Evt_3 group starts here with 13 getters. Dia_1 has Desc_1 and Desc_2 before
            /// its options, then come the six option getters, Dia_2 Desc_1 and Desc_2, Dia_3
            /// Desc_1, Dia_4 Desc_1 and the Name. Dia_1's Desc keys come before its Opt keys
            /// because "Desc" sorts before "Opt".
            /// </summary>
            public static string V5_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_3_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// This key, "Events_Texts/V5_Evt_3_Dia_1_Opt_1_Desc", differs from the V5_Evt_2
            /// counterpart only in the group number. A getter copied from another group with only
            /// its property name changed would still return the other group's text.
            /// </summary>
            public static string V5_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// As in V5_Evt_2, Dia_2 here has two Desc getters. Dia_3 and Dia_4 below have a single
            /// Desc_1 each.
            /// </summary>
            public static string V5_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_3_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_2_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// This closes V5_Evt_3 with the key "Events_Texts/V5_Evt_3_Name". The next getter
            /// starts V5_Evt_4.
            /// </summary>
            public static string V5_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The V5_Evt_4 group has 12 getters: Dia_1 Desc_1, the six option getters, Dia_2
            /// Desc_1 and Desc_2, Dia_3 Desc_1, Dia_4 Desc_1 and the Name. Its keys follow the same
            /// "Events_Texts/V5_Evt_4_..." form, one Get call per read.
            /// </summary>
            public static string V5_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// The option Name keys end in "_Name", like the group Name key, but they also contain
            /// the Dia_1_Opt_N segment. Dropping that segment would point this getter at
            /// "Events_Texts/V5_Evt_4_Name" instead.
            /// </summary>
            public static string V5_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// V5_Evt_4 repeats V5_Evt_3's two Dia_2 Desc keys. The keys differ only in the group
            /// number, for example "V5_Evt_4_Dia_2_Desc_2" against "V5_Evt_3_Dia_2_Desc_2".
            /// </summary>
            public static string V5_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V5_Evt_4_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_2_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V5_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// This is the last V5 getter. Its key, "Events_Texts/V5_Evt_4_Name", sorts before any
            /// "V6_" key, so the V6 groups follow.
            /// </summary>
            public static string V5_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V5_Evt_4_Name", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// The V6_Evt_1 group has 12 getters: Dia_1 Desc_1, the six option getters, Dia_2
            /// Desc_1, Dia_3 Desc_1, Dia_4 Desc_1 and Desc_2, and the Name. From here to the end of
            /// the list, every group's Dia_1 opens with Desc_1 before its options.
            /// </summary>
            public static string V6_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// The version prefix is part of the key, so "Events_Texts/V6_Evt_1_Dia_1_Opt_1_Desc"
            /// and the V7 or V8 key with the same remaining text are separate terms. Each needs its
            /// own getter.
            /// </summary>
            public static string V6_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// Dia_4 in V6_Evt_1 has two Desc keys while its Dia_2 and Dia_3 have one each. The
            /// number of Desc getters varies by block and is fixed only by what is declared here.
            /// </summary>
            public static string V6_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_1_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The V6_Evt_2 group has 11 getters, with a single Desc_1 under each of Dia_1 to
            /// Dia_4, plus the six option getters and the Name.
            /// </summary>
            public static string V6_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// A single Desc key in a block still carries the _1 suffix, as in
            /// "Events_Texts/V6_Evt_2_Dia_2_Desc_1". Leaving the suffix off would produce a
            /// different key.
            /// </summary>
            public static string V6_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// V6_Evt_3 has the same 11-getter layout as V6_Evt_2, and its keys differ only in
            /// "Evt_3". The two groups line up one for one, from Dia_1_Desc_1 down to Name.
            /// </summary>
            public static string V6_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// The key "Events_Texts/V6_Evt_3_Name" ends the V6_Evt_3 group. Getters for V6_Evt_4
            /// follow in ordinal order.
            /// </summary>
            public static string V6_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The V6_Evt_4 group has 12 getters. Like V5_Evt_4, its Dia_2 has Desc_1 and Desc_2,
            /// while Dia_1, Dia_3 and Dia_4 each have one Desc.
            /// </summary>
            public static string V6_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// The second Dia_2 Desc of V6_Evt_4 is "Events_Texts/V6_Evt_4_Dia_2_Desc_2", fetched
            /// by its own Get call with the shared argument list.
            /// </summary>
            public static string V6_Evt_4_Dia_2_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_2_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V6_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V6_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V6_Evt_4_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The V7_Evt_1 group has 12 getters and the same layout as V6_Evt_1: one Desc each
            /// under Dia_1 to Dia_3, Desc_1 and Desc_2 under Dia_4, the six option getters and the
            /// Name.
            /// </summary>
            public static string V7_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_1_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_1_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// This is the second Dia_4 Desc of V7_Evt_1. Its key,
            /// "Events_Texts/V7_Evt_1_Dia_4_Desc_2", sorts after Desc_1 and before "V7_Evt_1_Name".
            /// </summary>
            public static string V7_Evt_1_Dia_4_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_1_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The V7_Evt_2 group has 11 getters, with one Desc under each Dia, matching V6_Evt_2
            /// apart from the "V7_" prefix in every key.
            /// </summary>
            public static string V7_Evt_2_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_2_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_2_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_2_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_2_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_2_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_2_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_2_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_2_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_2_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_2_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// V7_Evt_3 also has 11 getters, laid out like V7_Evt_2. For example, its Name key is
            /// "Events_Texts/V7_Evt_3_Name".
            /// </summary>
            public static string V7_Evt_3_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_3_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_3_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_3_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_3_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_3_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_3_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_3_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_3_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_3_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The V7_Evt_4 group has 12 getters. Its Dia_1 has Desc_1 and Desc_2 before the
            /// options, the same Dia_1 layout as V5_Evt_3, followed by one Desc each under Dia_2 to
            /// Dia_4 and the Name.
            /// </summary>
            public static string V7_Evt_4_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// Because "Desc_2" sorts before "Opt_1", this getter sits between Dia_1_Desc_1 and
            /// Dia_1_Opt_1_Desc.
            /// </summary>
            public static string V7_Evt_4_Dia_1_Desc_2
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_4_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_4_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_4_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_4_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_4_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V7_Evt_4_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_4_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_4_Dia_3_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
                }
            }

            public static string V7_Evt_4_Dia_4_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// This is the last V7 key, "Events_Texts/V7_Evt_4_Name". Everything after it belongs
            /// to V8_Evt_1.
            /// </summary>
            public static string V7_Evt_4_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V7_Evt_4_Name", true, 0, true, false, null, null);
                }
            }
            
            /// <summary>
            /// The V8_Evt_1 group holds 8 getters here: Dia_1 Desc_1, the six option getters and
            /// Dia_2 Desc_1. Its keys use the same "Events_Texts/" prefix and argument list as
            /// every other group.
            /// </summary>
            public static string V8_Evt_1_Dia_1_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// The V8_Evt_1 options follow the same Desc-then-Name pairing, with keys such as
            /// "Events_Texts/V8_Evt_1_Dia_1_Opt_1_Desc" and
            /// "Events_Texts/V8_Evt_1_Dia_1_Opt_1_Name".
            /// </summary>
            public static string V8_Evt_1_Dia_1_Opt_1_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V8_Evt_1_Dia_1_Opt_1_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
                }
            }

            public static string V8_Evt_1_Dia_1_Opt_2_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V8_Evt_1_Dia_1_Opt_2_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
                }
            }

            public static string V8_Evt_1_Dia_1_Opt_3_Desc
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
                }
            }
            
            public static string V8_Evt_1_Dia_1_Opt_3_Name
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
                }
            }

            /// <summary>
            /// This getter, with the key "Events_Texts/V8_Evt_1_Dia_2_Desc_1", is last in the
            /// list's ordinal key order. Like every other property, it holds no value and calls Get
            /// on each read.
            /// </summary>
            public static string V8_Evt_1_Dia_2_Desc_1
            {
                get
                {
                    return ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
                }
            }
        }
    }
}
