/*
 * Exposes a fixed set of string keys as static, read-only properties, so callers write
 * Events_Texts.S6_Evt_2_Name instead of a raw key string. Each getter hands ScriptLocalization.Get
 * one constant key and returns whatever string Get produces. The key is the prefix "Events_Texts/"
 * followed by the property's own name. Nothing is stored here, so every read makes a fresh call,
 * and the properties share no state and need no call order. They appear in ordinal key order,
 * grouped by the S and Evt numbers in their names.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// This getter's key is "Events_Texts/S5_Evt_2_Dia_1_Desc_1". The literal repeats the
            /// property name by hand, and the compiler does not compare the two. Renaming the
            /// property leaves the old key in place, and a typo in the literal still compiles, so
            /// any edit must change both together.
            /// </summary>
            public static string S5_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_1_Desc_1"); } }
            /// <summary>
            /// Opt entries come in Desc/Name pairs. Within each pair, "Desc" sorts before "Name",
            /// which is why the description getter comes before the name getter for the same Opt
            /// number.
            /// </summary>
            public static string S5_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_1_Opt_1_Desc"); } }
            public static string S5_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_1_Opt_1_Name"); } }
            public static string S5_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_1_Opt_2_Desc"); } }
            public static string S5_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_1_Opt_2_Name"); } }
            public static string S5_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_1_Opt_3_Desc"); } }
            public static string S5_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_1_Opt_3_Name"); } }
            /// <summary>
            /// Dia_2 through Dia_4 of S5_Evt_2 each have a single Desc_1 key and no Opt keys. In
            /// this class body, Opt getters appear only under Dia_1, always as Opt_1 to Opt_3.
            /// </summary>
            public static string S5_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_2_Desc_1"); } }
            public static string S5_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_3_Desc_1"); } }
            public static string S5_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Dia_4_Desc_1"); } }
            /// <summary>
            /// The event's Name key sorts after all its Dia keys because "N" follows "D" in ordinal
            /// order. Each event group therefore ends with its Name getter rather than beginning
            /// with it.
            /// </summary>
            public static string S5_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_2_Name"); } }
            /// <summary>
            /// S5_Evt_3 begins here with one Desc under Dia_1, followed by six Opt getters for
            /// Opt_1 to Opt_3.
            /// </summary>
            public static string S5_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_1_Desc_1"); } }
            public static string S5_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_1_Opt_1_Desc"); } }
            public static string S5_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_1_Opt_1_Name"); } }
            public static string S5_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_1_Opt_2_Desc"); } }
            public static string S5_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_1_Opt_2_Name"); } }
            public static string S5_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_1_Opt_3_Desc"); } }
            public static string S5_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_1_Opt_3_Name"); } }
            /// <summary>
            /// Dia_2 of S5_Evt_3 has two keys, Desc_1 and Desc_2, each read through its own getter.
            /// A new Desc_3 would go directly after Desc_2 to keep the order.
            /// </summary>
            public static string S5_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_2_Desc_1"); } }
            public static string S5_Evt_3_Dia_2_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_2_Desc_2"); } }
            public static string S5_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_3_Desc_1"); } }
            /// <summary>
            /// Counting this pair, S5_Evt_3 has 13 getters: 1 Desc under Dia_1, 6 Opt getters, 2
            /// under Dia_2, 1 under Dia_3, 2 under Dia_4, and the Name.
            /// </summary>
            public static string S5_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_4_Desc_1"); } }
            public static string S5_Evt_3_Dia_4_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Dia_4_Desc_2"); } }
            /// <summary>
            /// Every use of a property like this one calls Get again. A caller that saves the
            /// returned string keeps that value and sees no later change in what Get returns.
            /// </summary>
            public static string S5_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_3_Name"); } }
            /// <summary>
            /// S5_Evt_4 opens with two Desc keys under Dia_1, placed ahead of the Opt pairs because
            /// "Desc" sorts before "Opt".
            /// </summary>
            public static string S5_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_1_Desc_1"); } }
            public static string S5_Evt_4_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_1_Desc_2"); } }
            /// <summary>
            /// For Opt_1 of this event, this getter passes
            /// "Events_Texts/S5_Evt_4_Dia_1_Opt_1_Desc". The Name getter on the next line passes
            /// the same string ending in "_Name" instead.
            /// </summary>
            public static string S5_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_1_Opt_1_Desc"); } }
            public static string S5_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_1_Opt_1_Name"); } }
            public static string S5_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_1_Opt_2_Desc"); } }
            public static string S5_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_1_Opt_2_Name"); } }
            public static string S5_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_1_Opt_3_Desc"); } }
            public static string S5_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_1_Opt_3_Name"); } }
            /// <summary>
            /// The single-Desc keys for Dia_2 to Dia_4 follow in numeric order. With one-digit
            /// numbers, ordinal order and numeric order agree.
            /// </summary>
            public static string S5_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_2_Desc_1"); } }
            public static string S5_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_3_Desc_1"); } }
            public static string S5_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Dia_4_Desc_1"); } }
            /// <summary>
            /// This is the last getter with the S5 prefix. The next line moves to S6, which sorts
            /// after S5 by its digit.
            /// </summary>
            public static string S5_Evt_4_Name { get { return ScriptLocalization.Get("Events_Texts/S5_Evt_4_Name"); } }
            /// <summary>
            /// S6_Evt_1 opens the same way as S5_Evt_4, with Desc_1 and Desc_2 under Dia_1 ahead of
            /// its Opt pairs.
            /// </summary>
            public static string S6_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_1_Desc_1"); } }
            public static string S6_Evt_1_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_1_Desc_2"); } }
            public static string S6_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_1_Opt_1_Desc"); } }
            public static string S6_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_1_Opt_1_Name"); } }
            public static string S6_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_1_Opt_2_Desc"); } }
            public static string S6_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_1_Opt_2_Name"); } }
            public static string S6_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_1_Opt_3_Desc"); } }
            public static string S6_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_1_Opt_3_Name"); } }
            /// <summary>
            /// Dia_2 has one Desc here, while Dia_3 on the next lines has two. The number of Desc
            /// getters differs per Dia and per event, so callers cannot assume every Dia has a
            /// Desc_2.
            /// </summary>
            public static string S6_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_2_Desc_1"); } }
            public static string S6_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_3_Desc_1"); } }
            public static string S6_Evt_1_Dia_3_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_3_Desc_2"); } }
            public static string S6_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Dia_4_Desc_1"); } }
            /// <summary>
            /// This key, "Events_Texts/S6_Evt_1_Name", has no Dia part, unlike every other key in
            /// its group.
            /// </summary>
            public static string S6_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_1_Name"); } }
            /// <summary>
            /// S6_Evt_2 has the plainest layout, 11 getters in all: one Desc under each Dia, three
            /// Opt pairs under Dia_1, and the Name.
            /// </summary>
            public static string S6_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_1_Desc_1"); } }
            public static string S6_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_1_Opt_1_Desc"); } }
            public static string S6_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_1_Opt_1_Name"); } }
            public static string S6_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_1_Opt_2_Desc"); } }
            public static string S6_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_1_Opt_2_Name"); } }
            public static string S6_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_1_Opt_3_Desc"); } }
            public static string S6_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_1_Opt_3_Name"); } }
            /// <summary>
            /// The getter adds no fallback or null check of its own. Whatever Get returns for any
            /// key, including one it has no entry for, reaches the caller unchanged.
            /// </summary>
            public static string S6_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_2_Desc_1"); } }
            public static string S6_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_3_Desc_1"); } }
            public static string S6_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Dia_4_Desc_1"); } }
            public static string S6_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_2_Name"); } }
            /// <summary>
            /// S6_Evt_3 starts with two Desc keys under Dia_1, like S6_Evt_1. Its Dia_2 to Dia_4
            /// each hold one Desc, which gives it 12 getters.
            /// </summary>
            public static string S6_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_1_Desc_1"); } }
            public static string S6_Evt_3_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_1_Desc_2"); } }
            public static string S6_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_1_Opt_1_Desc"); } }
            public static string S6_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_1_Opt_1_Name"); } }
            public static string S6_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_1_Opt_2_Desc"); } }
            public static string S6_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_1_Opt_2_Name"); } }
            public static string S6_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_1_Opt_3_Desc"); } }
            public static string S6_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_1_Opt_3_Name"); } }
            public static string S6_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_2_Desc_1"); } }
            public static string S6_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_3_Desc_1"); } }
            public static string S6_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Dia_4_Desc_1"); } }
            public static string S6_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_3_Name"); } }
            /// <summary>
            /// S6_Evt_4, and S6_Evt_5 below it, share the 11-getter layout of S6_Evt_2; only the
            /// Evt number in the keys differs.
            /// </summary>
            public static string S6_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_1_Desc_1"); } }
            public static string S6_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_1_Opt_1_Desc"); } }
            public static string S6_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_1_Opt_1_Name"); } }
            public static string S6_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_1_Opt_2_Desc"); } }
            public static string S6_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_1_Opt_2_Name"); } }
            public static string S6_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_1_Opt_3_Desc"); } }
            public static string S6_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_1_Opt_3_Name"); } }
            /// <summary>
            /// Ordinal sorting keeps Dia_2, Dia_3 and Dia_4 in numeric order only while the numbers
            /// have one digit. A Dia_10 would sort between Dia_1 and Dia_2, so its getter would
            /// belong there in this listing.
            /// </summary>
            public static string S6_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_2_Desc_1"); } }
            public static string S6_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_3_Desc_1"); } }
            public static string S6_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Dia_4_Desc_1"); } }
            public static string S6_Evt_4_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_4_Name"); } }
            /// <summary>
            /// For example, S6_Evt_5_Dia_1_Opt_3_Name below passes
            /// "Events_Texts/S6_Evt_5_Dia_1_Opt_3_Name". The "Events_Texts/" prefix is identical
            /// for every key in this class.
            /// </summary>
            public static string S6_Evt_5_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_1_Desc_1"); } }
            public static string S6_Evt_5_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_1_Opt_1_Desc"); } }
            public static string S6_Evt_5_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_1_Opt_1_Name"); } }
            public static string S6_Evt_5_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_1_Opt_2_Desc"); } }
            public static string S6_Evt_5_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_1_Opt_2_Name"); } }
            public static string S6_Evt_5_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_1_Opt_3_Desc"); } }
            public static string S6_Evt_5_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_1_Opt_3_Name"); } }
            public static string S6_Evt_5_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_2_Desc_1"); } }
            public static string S6_Evt_5_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_3_Desc_1"); } }
            public static string S6_Evt_5_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Dia_4_Desc_1"); } }
            /// <summary>
            /// This closes the S6 keys; S7 keys follow.
            /// </summary>
            public static string S6_Evt_5_Name { get { return ScriptLocalization.Get("Events_Texts/S6_Evt_5_Name"); } }
            /// <summary>
            /// S7_Evt_1 has the same shape as S6_Evt_3: two Desc keys under Dia_1, three Opt pairs,
            /// one Desc for each later Dia, and the Name.
            /// </summary>
            public static string S7_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_1_Desc_1"); } }
            public static string S7_Evt_1_Dia_1_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_1_Desc_2"); } }
            public static string S7_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_1_Opt_1_Desc"); } }
            public static string S7_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_1_Opt_1_Name"); } }
            public static string S7_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_1_Opt_2_Desc"); } }
            public static string S7_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_1_Opt_2_Name"); } }
            public static string S7_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_1_Opt_3_Desc"); } }
            public static string S7_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_1_Opt_3_Name"); } }
            public static string S7_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_2_Desc_1"); } }
            public static string S7_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_3_Desc_1"); } }
            public static string S7_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Dia_4_Desc_1"); } }
            public static string S7_Evt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_1_Name"); } }
            /// <summary>
            /// S7_Evt_2 has its second Desc under Dia_4 rather than under Dia_1, which also gives
            /// it 12 getters.
            /// </summary>
            public static string S7_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_1_Desc_1"); } }
            public static string S7_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_1_Opt_1_Desc"); } }
            public static string S7_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_1_Opt_1_Name"); } }
            public static string S7_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_1_Opt_2_Desc"); } }
            public static string S7_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_1_Opt_2_Name"); } }
            public static string S7_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_1_Opt_3_Desc"); } }
            public static string S7_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_1_Opt_3_Name"); } }
            public static string S7_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_2_Desc_1"); } }
            public static string S7_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_3_Desc_1"); } }
            /// <summary>
            /// Desc_1 and Desc_2 of Dia_4 are the last Dia keys of S7_Evt_2, and Desc_2 follows
            /// Desc_1 directly as in S5_Evt_3.
            /// </summary>
            public static string S7_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_4_Desc_1"); } }
            public static string S7_Evt_2_Dia_4_Desc_2 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Dia_4_Desc_2"); } }
            /// <summary>
            /// These properties are static and have only a getter, so assigning to them does not
            /// compile. The key can be changed only by editing the literal.
            /// </summary>
            public static string S7_Evt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_2_Name"); } }
            /// <summary>
            /// S7_Evt_3 follows the single-Desc layout with 11 getters.
            /// </summary>
            public static string S7_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_1_Desc_1"); } }
            public static string S7_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_1_Opt_1_Desc"); } }
            public static string S7_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_1_Opt_1_Name"); } }
            public static string S7_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_1_Opt_2_Desc"); } }
            public static string S7_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_1_Opt_2_Name"); } }
            public static string S7_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_1_Opt_3_Desc"); } }
            public static string S7_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_1_Opt_3_Name"); } }
            public static string S7_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_2_Desc_1"); } }
            public static string S7_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_3_Desc_1"); } }
            public static string S7_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Dia_4_Desc_1"); } }
            public static string S7_Evt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_3_Name"); } }
            /// <summary>
            /// S7_Evt_4 starts like S7_Evt_3, with one Desc under Dia_1 and then Opt_1 to Opt_3.
            /// </summary>
            public static string S7_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_1_Desc_1"); } }
            public static string S7_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_1_Opt_1_Desc"); } }
            public static string S7_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_1_Opt_1_Name"); } }
            public static string S7_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_1_Opt_2_Desc"); } }
            public static string S7_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_1_Opt_2_Name"); } }
            public static string S7_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_1_Opt_3_Desc"); } }
            public static string S7_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_1_Opt_3_Name"); } }
            /// <summary>
            /// Dia_2 and Dia_3 of S7_Evt_4 each have one Desc key.
            /// </summary>
            public static string S7_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_2_Desc_1"); } }
            /// <summary>
            /// This is the last property in the class body. A new key that sorts after
            /// "S7_Evt_4_Dia_3_Desc_1" goes below this line to keep the ordinal order.
            /// </summary>
            public static string S7_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_3_Desc_1"); } }
        }
    }
}
