/*
 * Exposes event texts as static, get-only string properties, each of which passes a fixed key to
 * ScriptLocalization.Get and returns that call's result. Every key is the literal "Events_Texts/"
 * followed by the property's own name, so the name a caller types and the term looked up match one
 * to one. The properties have no backing fields and share no state, so they can be read in any
 * order and any number of times, and each read performs a new lookup. Because both enclosing
 * classes are static and partial, nothing here is instantiated. Any member added must not reuse a
 * name already declared in Events_Texts, or compilation fails.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// Reading this property evaluates Get("Events_Texts/R3_Evt_3_Dia_2_Desc_1") at that
            /// moment and returns the string unchanged. The value is not stored, so two reads made
            /// around a change in whatever Get depends on can return different strings. The
            /// compiler checks only the property name, never the literal, so the key text must be
            /// kept in step with the term defined in the localization data by hand.
            /// </summary>
            public static string R3_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_3_Dia_2_Desc_1"); } }
            /// <summary>
            /// This key differs from the one above only in its final digit, "Desc_2" against
            /// "Desc_1". If one literal is altered by mistake, this property silently reads the
            /// neighbouring term or a term that does not exist, and nothing fails at build time.
            /// </summary>
            public static string R3_Evt_3_Dia_2_Desc_2 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_3_Dia_2_Desc_2"); } }
            /// <summary>
            /// Keys for Dia_2 through Dia_4 carry a single Desc_1 and no Opt entries here. Adding a
            /// Desc_2 means adding a new property whose literal ends in "_Desc_2", following the
            /// pattern on the two lines above.
            /// </summary>
            public static string R3_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_3_Dia_3_Desc_1"); } }
            public static string R3_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_3_Dia_4_Desc_1"); } }
            /// <summary>
            /// Name keys sit directly under the Evt number with no Dia segment. This one resolves
            /// "Events_Texts/R3_Evt_3_Name", and because 'D' sorts before 'N', it is listed after
            /// every R3_Evt_3_Dia key.
            /// </summary>
            public static string R3_Evt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_3_Name"); } }
            /// <summary>
            /// The R3_Evt_4 block has eleven properties: Dia_1_Desc_1, three Opt number pairs (six
            /// properties), Desc_1 for Dia_2, Dia_3 and Dia_4, and the Name. Later blocks repeat
            /// this layout unless a comment notes an extra Desc_2.
            /// </summary>
            public static string R3_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_1_Desc_1"); } }
            /// <summary>
            /// Each Opt number comes as a Desc and a Name property that are looked up
            /// independently. Showing both texts for Opt_1 therefore costs two Get calls, one for
            /// "…Opt_1_Desc" and one for "…Opt_1_Name".
            /// </summary>
            public static string R3_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_1_Opt_1_Desc"); } }
            public static string R3_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_1_Opt_1_Name"); } }
            public static string R3_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_1_Opt_2_Desc"); } }
            public static string R3_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_1_Opt_2_Name"); } }
            public static string R3_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_1_Opt_3_Desc"); } }
            /// <summary>
            /// Opt_3 is the highest Opt number declared under any Dia_1 in this class. A fourth
            /// would need its own Desc and Name pair, with literals ending "_Opt_4_Desc" and
            /// "_Opt_4_Name".
            /// </summary>
            public static string R3_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_1_Opt_3_Name"); } }
            public static string R3_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_2_Desc_1"); } }
            public static string R3_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_3_Desc_1"); } }
            public static string R3_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Dia_4_Desc_1"); } }
            public static string R3_Evt_4_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_4_Name"); } }
            /// <summary>
            /// R3_Evt_5 adds Dia_1_Desc_2 after Desc_1, giving twelve properties instead of eleven.
            /// Ordinal sorting places "Desc_2" before "Opt_1", which is why it sits here.
            /// </summary>
            public static string R3_Evt_5_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_1_Desc_1"); } }
            public static string R3_Evt_5_Dia_1_Desc_2 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_1_Desc_2"); } }
            public static string R3_Evt_5_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_1_Opt_1_Desc"); } }
            public static string R3_Evt_5_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_1_Opt_1_Name"); } }
            public static string R3_Evt_5_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_1_Opt_2_Desc"); } }
            public static string R3_Evt_5_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_1_Opt_2_Name"); } }
            public static string R3_Evt_5_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_1_Opt_3_Desc"); } }
            public static string R3_Evt_5_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_1_Opt_3_Name"); } }
            public static string R3_Evt_5_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_2_Desc_1"); } }
            public static string R3_Evt_5_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_3_Desc_1"); } }
            public static string R3_Evt_5_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Dia_4_Desc_1"); } }
            /// <summary>
            /// Reading this property calls Get("Events_Texts/R3_Evt_5_Name"). The prefix token
            /// changes from R3 to R4 on the next line; the "Events_Texts/" part of the key stays
            /// the same.
            /// </summary>
            public static string R3_Evt_5_Name { get { return ScriptLocalization.Get ("Events_Texts/R3_Evt_5_Name"); } }
            /// <summary>
            /// The R4 blocks use the same key shape as the R3 blocks, only the leading token
            /// differs. For example, the key here is "Events_Texts/R4_Evt_1_Dia_1_Desc_1".
            /// </summary>
            public static string R4_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_1_Desc_1"); } }
            public static string R4_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_1_Opt_1_Desc"); } }
            public static string R4_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_1_Opt_1_Name"); } }
            public static string R4_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_1_Opt_2_Desc"); } }
            public static string R4_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_1_Opt_2_Name"); } }
            public static string R4_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_1_Opt_3_Desc"); } }
            public static string R4_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_1_Opt_3_Name"); } }
            public static string R4_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_2_Desc_1"); } }
            public static string R4_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_3_Desc_1"); } }
            public static string R4_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Dia_4_Desc_1"); } }
            /// <summary>
            /// This key resolves "Events_Texts/R4_Evt_1_Name" and closes the eleven-property
            /// R4_Evt_1 block.
            /// </summary>
            public static string R4_Evt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_1_Name"); } }
            /// <summary>
            /// R4_Evt_2 repeats the eleven-property layout. Its Dia_1 has only Desc_1.
            /// </summary>
            public static string R4_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_1_Desc_1"); } }
            public static string R4_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_1_Opt_1_Desc"); } }
            public static string R4_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_1_Opt_1_Name"); } }
            public static string R4_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_1_Opt_2_Desc"); } }
            public static string R4_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_1_Opt_2_Name"); } }
            public static string R4_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_1_Opt_3_Desc"); } }
            public static string R4_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_1_Opt_3_Name"); } }
            public static string R4_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_2_Desc_1"); } }
            public static string R4_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_3_Desc_1"); } }
            public static string R4_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Dia_4_Desc_1"); } }
            public static string R4_Evt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_2_Name"); } }
            /// <summary>
            /// R4_Evt_3 repeats the same eleven-property layout with keys prefixed
            /// "Events_Texts/R4_Evt_3_".
            /// </summary>
            public static string R4_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_1_Desc_1"); } }
            public static string R4_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_1_Opt_1_Desc"); } }
            public static string R4_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_1_Opt_1_Name"); } }
            public static string R4_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_1_Opt_2_Desc"); } }
            public static string R4_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_1_Opt_2_Name"); } }
            public static string R4_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_1_Opt_3_Desc"); } }
            public static string R4_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_1_Opt_3_Name"); } }
            public static string R4_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_2_Desc_1"); } }
            public static string R4_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_3_Desc_1"); } }
            public static string R4_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Dia_4_Desc_1"); } }
            public static string R4_Evt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_3_Name"); } }
            /// <summary>
            /// Like R3_Evt_5, R4_Evt_4 carries a second Dia_1 description, so this block has twelve
            /// properties, and the next line's key ends in "_Dia_1_Desc_2".
            /// </summary>
            public static string R4_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_1_Desc_1"); } }
            public static string R4_Evt_4_Dia_1_Desc_2 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_1_Desc_2"); } }
            public static string R4_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_1_Opt_1_Desc"); } }
            public static string R4_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_1_Opt_1_Name"); } }
            public static string R4_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_1_Opt_2_Desc"); } }
            public static string R4_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_1_Opt_2_Name"); } }
            public static string R4_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_1_Opt_3_Desc"); } }
            public static string R4_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_1_Opt_3_Name"); } }
            public static string R4_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_2_Desc_1"); } }
            public static string R4_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_3_Desc_1"); } }
            public static string R4_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Dia_4_Desc_1"); } }
            /// <summary>
            /// The property names run in ordinal order (R3, R4, R5, S10, then Evt, Dia, Desc, Opt,
            /// Name). That order only eases reading; lookup works by the literal key alone.
            /// </summary>
            public static string R4_Evt_4_Name { get { return ScriptLocalization.Get ("Events_Texts/R4_Evt_4_Name"); } }
            /// <summary>
            /// The R5 blocks start here. The first one, R5_Evt_1, has the eleven-property layout
            /// with a single Dia_1 description.
            /// </summary>
            public static string R5_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_1_Desc_1"); } }
            public static string R5_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_1_Opt_1_Desc"); } }
            public static string R5_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_1_Opt_1_Name"); } }
            public static string R5_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_1_Opt_2_Desc"); } }
            public static string R5_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_1_Opt_2_Name"); } }
            public static string R5_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_1_Opt_3_Desc"); } }
            public static string R5_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_1_Opt_3_Name"); } }
            public static string R5_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_2_Desc_1"); } }
            public static string R5_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_3_Desc_1"); } }
            public static string R5_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Dia_4_Desc_1"); } }
            public static string R5_Evt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_1_Name"); } }
            /// <summary>
            /// R5_Evt_2 follows the same eleven-property layout, with every key beginning
            /// "Events_Texts/R5_Evt_2_".
            /// </summary>
            public static string R5_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_1_Desc_1"); } }
            public static string R5_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_1_Opt_1_Desc"); } }
            public static string R5_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_1_Opt_1_Name"); } }
            public static string R5_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_1_Opt_2_Desc"); } }
            public static string R5_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_1_Opt_2_Name"); } }
            public static string R5_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_1_Opt_3_Desc"); } }
            public static string R5_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_1_Opt_3_Name"); } }
            public static string R5_Evt_2_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_2_Desc_1"); } }
            public static string R5_Evt_2_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_3_Desc_1"); } }
            public static string R5_Evt_2_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Dia_4_Desc_1"); } }
            public static string R5_Evt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_2_Name"); } }
            /// <summary>
            /// R5_Evt_3 again has eleven properties. Its Opt entries run from Opt_1 to Opt_3 under
            /// Dia_1.
            /// </summary>
            public static string R5_Evt_3_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_1_Desc_1"); } }
            public static string R5_Evt_3_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_1_Opt_1_Desc"); } }
            public static string R5_Evt_3_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_1_Opt_1_Name"); } }
            public static string R5_Evt_3_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_1_Opt_2_Desc"); } }
            public static string R5_Evt_3_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_1_Opt_2_Name"); } }
            public static string R5_Evt_3_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_1_Opt_3_Desc"); } }
            public static string R5_Evt_3_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_1_Opt_3_Name"); } }
            public static string R5_Evt_3_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_2_Desc_1"); } }
            public static string R5_Evt_3_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_3_Desc_1"); } }
            public static string R5_Evt_3_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Dia_4_Desc_1"); } }
            public static string R5_Evt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_3_Name"); } }
            /// <summary>
            /// R5_Evt_4 is the third block in this class with a Dia_1_Desc_2, declared on the next
            /// line. It holds twelve properties.
            /// </summary>
            public static string R5_Evt_4_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_1_Desc_1"); } }
            public static string R5_Evt_4_Dia_1_Desc_2 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_1_Desc_2"); } }
            public static string R5_Evt_4_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_1_Opt_1_Desc"); } }
            public static string R5_Evt_4_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_1_Opt_1_Name"); } }
            public static string R5_Evt_4_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_1_Opt_2_Desc"); } }
            public static string R5_Evt_4_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_1_Opt_2_Name"); } }
            public static string R5_Evt_4_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_1_Opt_3_Desc"); } }
            public static string R5_Evt_4_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_1_Opt_3_Name"); } }
            public static string R5_Evt_4_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_2_Desc_1"); } }
            public static string R5_Evt_4_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_3_Desc_1"); } }
            public static string R5_Evt_4_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Dia_4_Desc_1"); } }
            /// <summary>
            /// This key resolves "Events_Texts/R5_Evt_4_Name". Because "R5" sorts before "S10"
            /// ordinally, the S10 keys follow it.
            /// </summary>
            public static string R5_Evt_4_Name { get { return ScriptLocalization.Get ("Events_Texts/R5_Evt_4_Name"); } }
            /// <summary>
            /// The S10 blocks use the same key scheme. S10_Evt_1 has Desc_2 under both Dia_1 and
            /// Dia_4, giving thirteen properties.
            /// </summary>
            public static string S10_Evt_1_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_1_Desc_1"); } }
            public static string S10_Evt_1_Dia_1_Desc_2 { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_1_Desc_2"); } }
            public static string S10_Evt_1_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_1_Opt_1_Desc"); } }
            public static string S10_Evt_1_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_1_Opt_1_Name"); } }
            public static string S10_Evt_1_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_1_Opt_2_Desc"); } }
            public static string S10_Evt_1_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_1_Opt_2_Name"); } }
            public static string S10_Evt_1_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_1_Opt_3_Desc"); } }
            public static string S10_Evt_1_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_1_Opt_3_Name"); } }
            public static string S10_Evt_1_Dia_2_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_2_Desc_1"); } }
            public static string S10_Evt_1_Dia_3_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_3_Desc_1"); } }
            public static string S10_Evt_1_Dia_4_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_4_Desc_1"); } }
            /// <summary>
            /// Dia_4_Desc_2 appears only in this block. Its key
            /// "Events_Texts/S10_Evt_1_Dia_4_Desc_2" differs from the line above only in its last
            /// digit.
            /// </summary>
            public static string S10_Evt_1_Dia_4_Desc_2 { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Dia_4_Desc_2"); } }
            /// <summary>
            /// Reading this property calls Get("Events_Texts/S10_Evt_1_Name"), and the result is
            /// not cached.
            /// </summary>
            public static string S10_Evt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_1_Name"); } }
            /// <summary>
            /// The S10_Evt_2 properties begin with a single Dia_1 description, followed by three
            /// Opt Desc/Name pairs.
            /// </summary>
            public static string S10_Evt_2_Dia_1_Desc_1 { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_2_Dia_1_Desc_1"); } }
            public static string S10_Evt_2_Dia_1_Opt_1_Desc { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_2_Dia_1_Opt_1_Desc"); } }
            public static string S10_Evt_2_Dia_1_Opt_1_Name { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_2_Dia_1_Opt_1_Name"); } }
            public static string S10_Evt_2_Dia_1_Opt_2_Desc { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_2_Dia_1_Opt_2_Desc"); } }
            public static string S10_Evt_2_Dia_1_Opt_2_Name { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_2_Dia_1_Opt_2_Name"); } }
            public static string S10_Evt_2_Dia_1_Opt_3_Desc { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_2_Dia_1_Opt_3_Desc"); } }
            /// <summary>
            /// This is the last member in the class. Its key
            /// "Events_Texts/S10_Evt_2_Dia_1_Opt_3_Name" is passed to Get on every read, like every
            /// property above.
            /// </summary>
            public static string S10_Evt_2_Dia_1_Opt_3_Name { get { return ScriptLocalization.Get ("Events_Texts/S10_Evt_2_Dia_1_Opt_3_Name"); } }
        }
    }
}
