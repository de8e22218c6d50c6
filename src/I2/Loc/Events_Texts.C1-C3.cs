/*
 * Maps fixed lookup keys to named properties, so callers can write
 * ScriptLocalization.Events_Texts.C2_Evt_1_Name instead of passing a key string around. Every
 * property is a read-only static getter whose body calls ScriptLocalization.Get with
 * "Events_Texts/" followed by the property's own name, plus the same six trailing arguments, so
 * the key is the only thing that varies. No state is kept and no call order is required: each read
 * goes straight to Get and returns whatever it yields.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// The property is expression-bodied, so there is no backing field. Each access
            /// evaluates the arrow body again and calls Get afresh, and this class reuses nothing
            /// from an earlier read. For example, reading C1_Evt_2_Dia_1_Opt_1_Name twice makes two
            /// Get calls, both with the key "Events_Texts/C1_Evt_2_Dia_1_Opt_1_Name". A caller that
            /// stores the returned string keeps the value from the moment it read it.
            /// </summary>
            public static string C1_Evt_2_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            /// <summary>
            /// The key is a string literal, not built from the property name with nameof. A rename
            /// refactoring therefore changes the name callers use but leaves the key untouched, and
            /// the lookup keeps working. Editing the literal is the riskier change: it compiles
            /// without complaint, and the new key has to exist wherever Get reads its entries.
            /// </summary>
            public static string C1_Evt_2_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_2_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C1_Evt_2_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_2_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            /// <summary>
            /// Sibling keys differ only by their digits, as with Dia_2 here against Dia_3 and Dia_4
            /// below. Nothing compares a literal with its property name, so a mistyped digit still
            /// compiles and makes this property fetch a neighbouring entry. The rule that guards
            /// against this is to keep each literal equal to "Events_Texts/" plus the property
            /// name.
            /// </summary>
            public static string C1_Evt_2_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_2_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_2_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);

            /// <summary>
            /// Properties appear in ordinal order of their names. That is why each group's _Name
            /// entry comes after its _Dia_ entries ("Dia" sorts before "Name"), and why Desc
            /// entries come before Opt entries within a Dia number. The order only helps readers
            /// find things: moving a property does not change what any of them returns.
            /// </summary>
            public static string C1_Evt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_2_Name", true, 0, true, false, null, null);

            /// <summary>
            /// Desc_1, Desc_2 and Desc_3 are separate keys behind separate properties, not indexes
            /// into one value. Code that wants them in sequence has to read each property in turn.
            /// Adding a Desc_4 means adding both a property here and an entry under the matching
            /// key.
            /// </summary>
            public static string C1_Evt_3_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_1_Desc_3 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Desc_3", true, 0, true, false, null, null);

            /// <summary>
            /// An option's Desc and Name are two independent properties with two Get calls; nothing
            /// here pairs them or checks that both keys have entries. Within each option number the
            /// Desc property sorts before the Name property, so Opt_1_Desc is declared first even
            /// though a caller may read Name first.
            /// </summary>
            public static string C1_Evt_3_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_3_Dia_4_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Dia_4_Desc_2", true, 0, true, false, null, null);

            /// <summary>
            /// The group name sits at the same depth as the Dia_ keys under the C1_Evt_3 prefix,
            /// giving the key "Events_Texts/C1_Evt_3_Name". Reading it does not touch any of the
            /// Dia_ properties above.
            /// </summary>
            public static string C1_Evt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_3_Name", true, 0, true, false, null, null);

            /// <summary>
            /// The C1_Evt_4 group has two Dia_1 descriptions and three options with a Desc and a
            /// Name each. It then has one description each for Dia_2, Dia_3 and Dia_4, followed by
            /// its Name. Description counts differ from group to group, so a caller cannot assume
            /// the same number of numbered descriptions everywhere.
            /// </summary>
            public static string C1_Evt_4_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_4_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_4_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_4_Name", true, 0, true, false, null, null);

            /// <summary>
            /// Six descriptions, Desc_1 to Desc_6, are declared for C1_Evt_5_Dia_1. Reading
            /// C1_Evt_5_Dia_1_Desc_4 passes "Events_Texts/C1_Evt_5_Dia_1_Desc_4" to Get. The other
            /// five are not looked up unless they are read too.
            /// </summary>
            public static string C1_Evt_5_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Desc_3 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Desc_3", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Desc_4 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Desc_4", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Desc_5 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Desc_5", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Desc_6 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Desc_6", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C1_Evt_5_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);

            /// <summary>
            /// This is the last property with the C1 prefix. The next property switches the prefix
            /// to C2, while the "Events_Texts/" part of the key stays the same for every property
            /// in this class.
            /// </summary>
            public static string C1_Evt_5_Name =>
                ScriptLocalization.Get("Events_Texts/C1_Evt_5_Name", true, 0, true, false, null, null);

            /// <summary>
            /// Each property is static on a static nested class. Callers reach it as
            /// ScriptLocalization.Events_Texts.C2_Evt_1_Dia_1_Desc_1, with no instance to create or
            /// set up first.
            /// </summary>
            public static string C2_Evt_1_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);

            /// <summary>
            /// In C2_Evt_1, Dia_3 has two descriptions. Every other Dia_3 in this class has only
            /// Desc_1, so this key pair cannot be reached by copying the pattern from another
            /// group.
            /// </summary>
            public static string C2_Evt_1_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_3_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_3_Desc_2", true, 0, true, false, null, null);

            public static string C2_Evt_1_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_1_Name", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_2_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_2_Name", true, 0, true, false, null, null);

            /// <summary>
            /// C2_Evt_3_Dia_1 has one description declared here, so its options follow directly
            /// after it. Option keys still begin at Opt_1 and run to Opt_3, as in the neighbouring
            /// groups.
            /// </summary>
            public static string C2_Evt_3_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_3_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_3_Name", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);

            /// <summary>
            /// Dia_4 of C2_Evt_4 carries three descriptions, Desc_1 to Desc_3, against one in most
            /// other groups. Each is fetched by its own property with its own key ending in
            /// _Desc_1, _Desc_2 or _Desc_3.
            /// </summary>
            public static string C2_Evt_4_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_4_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_4_Desc_2", true, 0, true, false, null, null);

            public static string C2_Evt_4_Dia_4_Desc_3 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Dia_4_Desc_3", true, 0, true, false, null, null);

            public static string C2_Evt_4_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_4_Name", true, 0, true, false, null, null);

            /// <summary>
            /// C2_Evt_5_Dia_1 runs from Desc_1 to Desc_8, the longest numbered run in the class.
            /// Reading all eight in order makes eight Get calls with keys ending _Desc_1 through
            /// _Desc_8. None of them depends on the others having been read first.
            /// </summary>
            public static string C2_Evt_5_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Desc_3 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Desc_3", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Desc_4 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Desc_4", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Desc_5 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Desc_5", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Desc_6 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Desc_6", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Desc_7 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Desc_7", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Desc_8 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Desc_8", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);

            public static string C2_Evt_5_Dia_4_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Dia_4_Desc_2", true, 0, true, false, null, null);

            public static string C2_Evt_5_Name =>
                ScriptLocalization.Get("Events_Texts/C2_Evt_5_Name", true, 0, true, false, null, null);

            /// <summary>
            /// Keys with the C3 prefix start here. The property adds no handling of its own: no
            /// null check, trimming or formatting. The caller receives Get's result exactly as Get
            /// returns it, and any check on the text belongs to the caller.
            /// </summary>
            public static string C3_Evt_1_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_1_Opt_3_Desc =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_1_Opt_3_Name =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_2_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_3_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);

            public static string C3_Evt_1_Dia_4_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);

            /// <summary>
            /// Reading this property yields the text stored under "Events_Texts/C3_Evt_1_Name".
            /// Like every property here, it triggers one Get call per read and shares nothing with
            /// the C3_Evt_1_Dia_ properties above.
            /// </summary>
            public static string C3_Evt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_1_Name", true, 0, true, false, null, null);

            /// <summary>
            /// The C3_Evt_2 entries follow the same key scheme: the C3_Evt_2 prefix, then a Dia
            /// number, then a Desc or Opt suffix, all placed in ordinal order.
            /// </summary>
            public static string C3_Evt_2_Dia_1_Desc_1 =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);

            public static string C3_Evt_2_Dia_1_Desc_2 =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);

            public static string C3_Evt_2_Dia_1_Opt_1_Desc =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);

            public static string C3_Evt_2_Dia_1_Opt_1_Name =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);

            public static string C3_Evt_2_Dia_1_Opt_2_Desc =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);

            /// <summary>
            /// This is the last property of the class. Any property added after it should keep its
            /// place in the ordinal ordering and use the key "Events_Texts/" plus its own name,
            /// matching the rest of the class.
            /// </summary>
            public static string C3_Evt_2_Dia_1_Opt_2_Name =>
                ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
        }
    }
}
