/*
 * Exposes a fixed set of text entries as static, read-only string properties, each of which passes
 * one constant key to Get and returns whatever Get returns. Every key is the prefix
 * "Events_Texts/" followed by exactly the property's own name, so callers use compile-time checked
 * names instead of typing key strings. Nothing is stored: there are no fields, and each read makes
 * a fresh Get call, so two reads of the same property can differ if Get's answer changes between
 * them. The getters do not depend on one another and can be read in any order.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
      public static partial class Events_Texts
      {
        /// <summary>
        /// Worked trace: reading C5_Evt_3_Dia_1_Opt_2_Desc evaluates
        /// Get("Events_Texts/C5_Evt_3_Dia_1_Opt_2_Desc") and returns its result unchanged, with no
        /// trimming, formatting or null check here. The literal, not the property name, is what
        /// reaches Get. Renaming only the property keeps the lookup working. Editing only the
        /// literal changes which entry is fetched, even though the property name still points to
        /// the old one.
        /// </summary>
        public static string C5_Evt_3_Dia_1_Opt_2_Desc { get { return Get ("Events_Texts/C5_Evt_3_Dia_1_Opt_2_Desc"); } }
        /// <summary>
        /// Every option key in this file comes as a _Desc and _Name pair, here Opt_2 on the line
        /// above and this line. When renaming an option, change both literals together, or the two
        /// halves will point at different entries.
        /// </summary>
        public static string C5_Evt_3_Dia_1_Opt_2_Name { get { return Get ("Events_Texts/C5_Evt_3_Dia_1_Opt_2_Name"); } }
        /// <summary>
        /// Opt_3 of C5_Evt_3_Dia_1 follows the same pair rule. The getters sit in ordinal name
        /// order, which keeps each pair adjacent but has no effect on behavior.
        /// </summary>
        public static string C5_Evt_3_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/C5_Evt_3_Dia_1_Opt_3_Desc"); } }
        public static string C5_Evt_3_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/C5_Evt_3_Dia_1_Opt_3_Name"); } }
        /// <summary>
        /// The Dia_2, Dia_3 and Dia_4 lines each read a single Desc_1 key and no options. Each
        /// numbered segment is its own key, and nothing here links one to the next.
        /// </summary>
        public static string C5_Evt_3_Dia_2_Desc_1 { get { return Get ("Events_Texts/C5_Evt_3_Dia_2_Desc_1"); } }
        public static string C5_Evt_3_Dia_3_Desc_1 { get { return Get ("Events_Texts/C5_Evt_3_Dia_3_Desc_1"); } }
        public static string C5_Evt_3_Dia_4_Desc_1 { get { return Get ("Events_Texts/C5_Evt_3_Dia_4_Desc_1"); } }
        /// <summary>
        /// C5_Evt_3_Name closes this group because it sorts after every C5_Evt_3_Dia_ key, since
        /// "D" comes before "N" ordinally. For the same reason, each group's Name getter appears
        /// last.
        /// </summary>
        public static string C5_Evt_3_Name { get { return Get ("Events_Texts/C5_Evt_3_Name"); } }
        /// <summary>
        /// C5_Evt_4 starts with two separate description keys, Desc_1 and Desc_2, for Dia_1. This
        /// class does not join them, so a caller that wants both must read both properties.
        /// </summary>
        public static string C5_Evt_4_Dia_1_Desc_1 { get { return Get ("Events_Texts/C5_Evt_4_Dia_1_Desc_1"); } }
        public static string C5_Evt_4_Dia_1_Desc_2 { get { return Get ("Events_Texts/C5_Evt_4_Dia_1_Desc_2"); } }
        /// <summary>
        /// Three options for C5_Evt_4_Dia_1, each again as a Desc and Name pair, making six getters
        /// in total.
        /// </summary>
        public static string C5_Evt_4_Dia_1_Opt_1_Desc { get { return Get ("Events_Texts/C5_Evt_4_Dia_1_Opt_1_Desc"); } }
        public static string C5_Evt_4_Dia_1_Opt_1_Name { get { return Get ("Events_Texts/C5_Evt_4_Dia_1_Opt_1_Name"); } }
        public static string C5_Evt_4_Dia_1_Opt_2_Desc { get { return Get ("Events_Texts/C5_Evt_4_Dia_1_Opt_2_Desc"); } }
        public static string C5_Evt_4_Dia_1_Opt_2_Name { get { return Get ("Events_Texts/C5_Evt_4_Dia_1_Opt_2_Name"); } }
        public static string C5_Evt_4_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/C5_Evt_4_Dia_1_Opt_3_Desc"); } }
        public static string C5_Evt_4_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/C5_Evt_4_Dia_1_Opt_3_Name"); } }
        public static string C5_Evt_4_Dia_2_Desc_1 { get { return Get ("Events_Texts/C5_Evt_4_Dia_2_Desc_1"); } }
        public static string C5_Evt_4_Dia_3_Desc_1 { get { return Get ("Events_Texts/C5_Evt_4_Dia_3_Desc_1"); } }
        public static string C5_Evt_4_Dia_4_Desc_1 { get { return Get ("Events_Texts/C5_Evt_4_Dia_4_Desc_1"); } }
        public static string C5_Evt_4_Name { get { return Get ("Events_Texts/C5_Evt_4_Name"); } }
        /// <summary>
        /// C5_Evt_5 has the widest spread in this block. Dia_1 carries Opt_1 and Opt_3, Dia_2 holds
        /// four description keys plus one option, and Dia_3 numbers its descriptions Desc_2 to
        /// Desc_4. The numbers are only part of the key text, and Get receives them exactly as
        /// written.
        /// </summary>
        public static string C5_Evt_5_Dia_1_Desc_1 { get { return Get ("Events_Texts/C5_Evt_5_Dia_1_Desc_1"); } }
        public static string C5_Evt_5_Dia_1_Opt_1_Desc { get { return Get ("Events_Texts/C5_Evt_5_Dia_1_Opt_1_Desc"); } }
        public static string C5_Evt_5_Dia_1_Opt_1_Name { get { return Get ("Events_Texts/C5_Evt_5_Dia_1_Opt_1_Name"); } }
        public static string C5_Evt_5_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/C5_Evt_5_Dia_1_Opt_3_Desc"); } }
        public static string C5_Evt_5_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/C5_Evt_5_Dia_1_Opt_3_Name"); } }
        /// <summary>
        /// Desc_1 through Desc_4 of Dia_2 are four independent lookups. Nothing here makes a caller
        /// read them in numeric order or read all of them.
        /// </summary>
        public static string C5_Evt_5_Dia_2_Desc_1 { get { return Get ("Events_Texts/C5_Evt_5_Dia_2_Desc_1"); } }
        public static string C5_Evt_5_Dia_2_Desc_2 { get { return Get ("Events_Texts/C5_Evt_5_Dia_2_Desc_2"); } }
        public static string C5_Evt_5_Dia_2_Desc_3 { get { return Get ("Events_Texts/C5_Evt_5_Dia_2_Desc_3"); } }
        public static string C5_Evt_5_Dia_2_Desc_4 { get { return Get ("Events_Texts/C5_Evt_5_Dia_2_Desc_4"); } }
        public static string C5_Evt_5_Dia_2_Opt_1_Desc { get { return Get ("Events_Texts/C5_Evt_5_Dia_2_Opt_1_Desc"); } }
        public static string C5_Evt_5_Dia_2_Opt_1_Name { get { return Get ("Events_Texts/C5_Evt_5_Dia_2_Opt_1_Name"); } }
        /// <summary>
        /// Desc_2 to Desc_4 of Dia_3 carry their numbers only as text inside the key, so no index
        /// arithmetic maps these properties to positions.
        /// </summary>
        public static string C5_Evt_5_Dia_3_Desc_2 { get { return Get ("Events_Texts/C5_Evt_5_Dia_3_Desc_2"); } }
        public static string C5_Evt_5_Dia_3_Desc_3 { get { return Get ("Events_Texts/C5_Evt_5_Dia_3_Desc_3"); } }
        public static string C5_Evt_5_Dia_3_Desc_4 { get { return Get ("Events_Texts/C5_Evt_5_Dia_3_Desc_4"); } }
        public static string C5_Evt_5_Dia_4_Desc_1 { get { return Get ("Events_Texts/C5_Evt_5_Dia_4_Desc_1"); } }
        /// <summary>
        /// C5_Evt_5_Name ends the C5 block, sorted after its Dia_ keys as in the other groups.
        /// </summary>
        public static string C5_Evt_5_Name { get { return Get ("Events_Texts/C5_Evt_5_Name"); } }
        /// <summary>
        /// The Complex_1 to Complex_6 groups share one shape of ten getters each: Dia_1_Desc_1,
        /// three option pairs for Dia_1, Dia_2_Desc_1, Dia_3_Desc_1 and the group's Name. Adding a
        /// group with this shape means copying the block and changing the number in every property
        /// name and every literal alike.
        /// </summary>
        public static string Complex_1_Dia_1_Desc_1 { get { return Get ("Events_Texts/Complex_1_Dia_1_Desc_1"); } }
        public static string Complex_1_Dia_1_Opt_1_Desc { get { return Get ("Events_Texts/Complex_1_Dia_1_Opt_1_Desc"); } }
        public static string Complex_1_Dia_1_Opt_1_Name { get { return Get ("Events_Texts/Complex_1_Dia_1_Opt_1_Name"); } }
        public static string Complex_1_Dia_1_Opt_2_Desc { get { return Get ("Events_Texts/Complex_1_Dia_1_Opt_2_Desc"); } }
        public static string Complex_1_Dia_1_Opt_2_Name { get { return Get ("Events_Texts/Complex_1_Dia_1_Opt_2_Name"); } }
        public static string Complex_1_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/Complex_1_Dia_1_Opt_3_Desc"); } }
        public static string Complex_1_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/Complex_1_Dia_1_Opt_3_Name"); } }
        public static string Complex_1_Dia_2_Desc_1 { get { return Get ("Events_Texts/Complex_1_Dia_2_Desc_1"); } }
        public static string Complex_1_Dia_3_Desc_1 { get { return Get ("Events_Texts/Complex_1_Dia_3_Desc_1"); } }
        public static string Complex_1_Name { get { return Get ("Events_Texts/Complex_1_Name"); } }
        /// <summary>
        /// Complex_2 repeats the ten-getter shape set out at Complex_1; only the group number
        /// differs in names and keys.
        /// </summary>
        public static string Complex_2_Dia_1_Desc_1 { get { return Get ("Events_Texts/Complex_2_Dia_1_Desc_1"); } }
        public static string Complex_2_Dia_1_Opt_1_Desc { get { return Get ("Events_Texts/Complex_2_Dia_1_Opt_1_Desc"); } }
        public static string Complex_2_Dia_1_Opt_1_Name { get { return Get ("Events_Texts/Complex_2_Dia_1_Opt_1_Name"); } }
        public static string Complex_2_Dia_1_Opt_2_Desc { get { return Get ("Events_Texts/Complex_2_Dia_1_Opt_2_Desc"); } }
        public static string Complex_2_Dia_1_Opt_2_Name { get { return Get ("Events_Texts/Complex_2_Dia_1_Opt_2_Name"); } }
        public static string Complex_2_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/Complex_2_Dia_1_Opt_3_Desc"); } }
        public static string Complex_2_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/Complex_2_Dia_1_Opt_3_Name"); } }
        public static string Complex_2_Dia_2_Desc_1 { get { return Get ("Events_Texts/Complex_2_Dia_2_Desc_1"); } }
        public static string Complex_2_Dia_3_Desc_1 { get { return Get ("Events_Texts/Complex_2_Dia_3_Desc_1"); } }
        public static string Complex_2_Name { get { return Get ("Events_Texts/Complex_2_Name"); } }
        /// <summary>
        /// Complex_3 uses the same ten keys; its Dia_1 options are again numbered 1 to 3, each with
        /// a Desc and a Name.
        /// </summary>
        public static string Complex_3_Dia_1_Desc_1 { get { return Get ("Events_Texts/Complex_3_Dia_1_Desc_1"); } }
        public static string Complex_3_Dia_1_Opt_1_Desc { get { return Get ("Events_Texts/Complex_3_Dia_1_Opt_1_Desc"); } }
        public static string Complex_3_Dia_1_Opt_1_Name { get { return Get ("Events_Texts/Complex_3_Dia_1_Opt_1_Name"); } }
        public static string Complex_3_Dia_1_Opt_2_Desc { get { return Get ("Events_Texts/Complex_3_Dia_1_Opt_2_Desc"); } }
        public static string Complex_3_Dia_1_Opt_2_Name { get { return Get ("Events_Texts/Complex_3_Dia_1_Opt_2_Name"); } }
        public static string Complex_3_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/Complex_3_Dia_1_Opt_3_Desc"); } }
        public static string Complex_3_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/Complex_3_Dia_1_Opt_3_Name"); } }
        public static string Complex_3_Dia_2_Desc_1 { get { return Get ("Events_Texts/Complex_3_Dia_2_Desc_1"); } }
        public static string Complex_3_Dia_3_Desc_1 { get { return Get ("Events_Texts/Complex_3_Dia_3_Desc_1"); } }
        public static string Complex_3_Name { get { return Get ("Events_Texts/Complex_3_Name"); } }
        /// <summary>
        /// Complex_4 follows the same layout. A literal copied from another group without changing
        /// its number would quietly read that other group's text.
        /// </summary>
        public static string Complex_4_Dia_1_Desc_1 { get { return Get ("Events_Texts/Complex_4_Dia_1_Desc_1"); } }
        public static string Complex_4_Dia_1_Opt_1_Desc { get { return Get ("Events_Texts/Complex_4_Dia_1_Opt_1_Desc"); } }
        public static string Complex_4_Dia_1_Opt_1_Name { get { return Get ("Events_Texts/Complex_4_Dia_1_Opt_1_Name"); } }
        public static string Complex_4_Dia_1_Opt_2_Desc { get { return Get ("Events_Texts/Complex_4_Dia_1_Opt_2_Desc"); } }
        public static string Complex_4_Dia_1_Opt_2_Name { get { return Get ("Events_Texts/Complex_4_Dia_1_Opt_2_Name"); } }
        public static string Complex_4_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/Complex_4_Dia_1_Opt_3_Desc"); } }
        public static string Complex_4_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/Complex_4_Dia_1_Opt_3_Name"); } }
        public static string Complex_4_Dia_2_Desc_1 { get { return Get ("Events_Texts/Complex_4_Dia_2_Desc_1"); } }
        public static string Complex_4_Dia_3_Desc_1 { get { return Get ("Events_Texts/Complex_4_Dia_3_Desc_1"); } }
        public static string Complex_4_Name { get { return Get ("Events_Texts/Complex_4_Name"); } }
        /// <summary>
        /// Complex_5 keeps the same layout, ending with Complex_5_Name.
        /// </summary>
        public static string Complex_5_Dia_1_Desc_1 { get { return Get ("Events_Texts/Complex_5_Dia_1_Desc_1"); } }
        public static string Complex_5_Dia_1_Opt_1_Desc { get { return Get ("Events_Texts/Complex_5_Dia_1_Opt_1_Desc"); } }
        public static string Complex_5_Dia_1_Opt_1_Name { get { return Get ("Events_Texts/Complex_5_Dia_1_Opt_1_Name"); } }
        public static string Complex_5_Dia_1_Opt_2_Desc { get { return Get ("Events_Texts/Complex_5_Dia_1_Opt_2_Desc"); } }
        public static string Complex_5_Dia_1_Opt_2_Name { get { return Get ("Events_Texts/Complex_5_Dia_1_Opt_2_Name"); } }
        public static string Complex_5_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/Complex_5_Dia_1_Opt_3_Desc"); } }
        public static string Complex_5_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/Complex_5_Dia_1_Opt_3_Name"); } }
        public static string Complex_5_Dia_2_Desc_1 { get { return Get ("Events_Texts/Complex_5_Dia_2_Desc_1"); } }
        public static string Complex_5_Dia_3_Desc_1 { get { return Get ("Events_Texts/Complex_5_Dia_3_Desc_1"); } }
        public static string Complex_5_Name { get { return Get ("Events_Texts/Complex_5_Name"); } }
        /// <summary>
        /// Complex_6 is the last group with this shape before the Fight_1 keys begin.
        /// </summary>
        public static string Complex_6_Dia_1_Desc_1 { get { return Get ("Events_Texts/Complex_6_Dia_1_Desc_1"); } }
        public static string Complex_6_Dia_1_Opt_1_Desc { get { return Get ("Events_Texts/Complex_6_Dia_1_Opt_1_Desc"); } }
        public static string Complex_6_Dia_1_Opt_1_Name { get { return Get ("Events_Texts/Complex_6_Dia_1_Opt_1_Name"); } }
        public static string Complex_6_Dia_1_Opt_2_Desc { get { return Get ("Events_Texts/Complex_6_Dia_1_Opt_2_Desc"); } }
        public static string Complex_6_Dia_1_Opt_2_Name { get { return Get ("Events_Texts/Complex_6_Dia_1_Opt_2_Name"); } }
        public static string Complex_6_Dia_1_Opt_3_Desc { get { return Get ("Events_Texts/Complex_6_Dia_1_Opt_3_Desc"); } }
        public static string Complex_6_Dia_1_Opt_3_Name { get { return Get ("Events_Texts/Complex_6_Dia_1_Opt_3_Name"); } }
        public static string Complex_6_Dia_2_Desc_1 { get { return Get ("Events_Texts/Complex_6_Dia_2_Desc_1"); } }
        public static string Complex_6_Dia_3_Desc_1 { get { return Get ("Events_Texts/Complex_6_Dia_3_Desc_1"); } }
        public static string Complex_6_Name { get { return Get ("Events_Texts/Complex_6_Name"); } }
        /// <summary>
        /// The Fight_1 keys have no Dia or Opt segments. Fight_1_Desc_1 sorts before its three _Win
        /// variants because a string that is a prefix of another sorts first, so these four lines
        /// stay together.
        /// </summary>
        public static string Fight_1_Desc_1 { get { return Get ("Events_Texts/Fight_1_Desc_1"); } }
        /// <summary>
        /// The Win, Win_Escape and Win_Survive variants are three separate keys that all start with
        /// Fight_1_Desc_1. Each getter reads only its own entry.
        /// </summary>
        public static string Fight_1_Desc_1_Win_1 { get { return Get ("Events_Texts/Fight_1_Desc_1_Win_1"); } }
        public static string Fight_1_Desc_1_Win_Escape_1 { get { return Get ("Events_Texts/Fight_1_Desc_1_Win_Escape_1"); } }
        public static string Fight_1_Desc_1_Win_Survive_1 { get { return Get ("Events_Texts/Fight_1_Desc_1_Win_Survive_1"); } }
        /// <summary>
        /// The DestX, Esc, Hold and Kill segments each provide five numbered keys plus five _Amb
        /// keys, ten getters per segment. All are independent entries. Any choice among the
        /// numbered variants is made by the caller, not here.
        /// </summary>
        public static string Fight_1_Desc_DestX_1 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_1"); } }
        public static string Fight_1_Desc_DestX_2 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_2"); } }
        public static string Fight_1_Desc_DestX_3 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_3"); } }
        public static string Fight_1_Desc_DestX_4 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_4"); } }
        public static string Fight_1_Desc_DestX_5 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_5"); } }
        /// <summary>
        /// The _Amb_ variants of DestX are numbered 1 to 5 like the plain ones. A plain key and its
        /// _Amb counterpart are separate lookups, and this class never falls back from one to the
        /// other.
        /// </summary>
        public static string Fight_1_Desc_DestX_Amb_1 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_Amb_1"); } }
        public static string Fight_1_Desc_DestX_Amb_2 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_Amb_2"); } }
        public static string Fight_1_Desc_DestX_Amb_3 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_Amb_3"); } }
        public static string Fight_1_Desc_DestX_Amb_4 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_Amb_4"); } }
        public static string Fight_1_Desc_DestX_Amb_5 { get { return Get ("Events_Texts/Fight_1_Desc_DestX_Amb_5"); } }
        /// <summary>
        /// Esc follows the same five-plus-five layout as DestX, with numbered keys first and _Amb
        /// keys after them.
        /// </summary>
        public static string Fight_1_Desc_Esc_1 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_1"); } }
        public static string Fight_1_Desc_Esc_2 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_2"); } }
        public static string Fight_1_Desc_Esc_3 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_3"); } }
        public static string Fight_1_Desc_Esc_4 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_4"); } }
        public static string Fight_1_Desc_Esc_5 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_5"); } }
        public static string Fight_1_Desc_Esc_Amb_1 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_Amb_1"); } }
        public static string Fight_1_Desc_Esc_Amb_2 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_Amb_2"); } }
        public static string Fight_1_Desc_Esc_Amb_3 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_Amb_3"); } }
        public static string Fight_1_Desc_Esc_Amb_4 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_Amb_4"); } }
        public static string Fight_1_Desc_Esc_Amb_5 { get { return Get ("Events_Texts/Fight_1_Desc_Esc_Amb_5"); } }
        /// <summary>
        /// Hold uses the same layout; its five numbered keys and five _Amb keys are read
        /// independently.
        /// </summary>
        public static string Fight_1_Desc_Hold_1 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_1"); } }
        public static string Fight_1_Desc_Hold_2 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_2"); } }
        public static string Fight_1_Desc_Hold_3 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_3"); } }
        public static string Fight_1_Desc_Hold_4 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_4"); } }
        public static string Fight_1_Desc_Hold_5 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_5"); } }
        public static string Fight_1_Desc_Hold_Amb_1 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_Amb_1"); } }
        public static string Fight_1_Desc_Hold_Amb_2 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_Amb_2"); } }
        public static string Fight_1_Desc_Hold_Amb_3 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_Amb_3"); } }
        public static string Fight_1_Desc_Hold_Amb_4 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_Amb_4"); } }
        public static string Fight_1_Desc_Hold_Amb_5 { get { return Get ("Events_Texts/Fight_1_Desc_Hold_Amb_5"); } }
        /// <summary>
        /// Kill repeats the ten-key layout of DestX, Esc and Hold.
        /// </summary>
        public static string Fight_1_Desc_Kill_1 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_1"); } }
        public static string Fight_1_Desc_Kill_2 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_2"); } }
        public static string Fight_1_Desc_Kill_3 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_3"); } }
        public static string Fight_1_Desc_Kill_4 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_4"); } }
        public static string Fight_1_Desc_Kill_5 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_5"); } }
        public static string Fight_1_Desc_Kill_Amb_1 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_Amb_1"); } }
        public static string Fight_1_Desc_Kill_Amb_2 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_Amb_2"); } }
        public static string Fight_1_Desc_Kill_Amb_3 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_Amb_3"); } }
        public static string Fight_1_Desc_Kill_Amb_4 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_Amb_4"); } }
        public static string Fight_1_Desc_Kill_Amb_5 { get { return Get ("Events_Texts/Fight_1_Desc_Kill_Amb_5"); } }
        /// <summary>
        /// Prop provides five numbered keys, and its _Amb segment has only Amb_1 in this file. A
        /// caller choosing among Prop_Amb variants therefore has a single property to read.
        /// </summary>
        public static string Fight_1_Desc_Prop_1 { get { return Get ("Events_Texts/Fight_1_Desc_Prop_1"); } }
        public static string Fight_1_Desc_Prop_2 { get { return Get ("Events_Texts/Fight_1_Desc_Prop_2"); } }
        public static string Fight_1_Desc_Prop_3 { get { return Get ("Events_Texts/Fight_1_Desc_Prop_3"); } }
        public static string Fight_1_Desc_Prop_4 { get { return Get ("Events_Texts/Fight_1_Desc_Prop_4"); } }
        public static string Fight_1_Desc_Prop_5 { get { return Get ("Events_Texts/Fight_1_Desc_Prop_5"); } }
        /// <summary>
        /// Last getter of the class; it follows the same prefix-plus-name key rule as every line
        /// above it.
        /// </summary>
        public static string Fight_1_Desc_Prop_Amb_1 { get { return Get ("Events_Texts/Fight_1_Desc_Prop_Amb_1"); } }

    }
  }
}
