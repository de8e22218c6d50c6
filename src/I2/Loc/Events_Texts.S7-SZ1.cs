/*
 * Exposes each text entry under the "Events_Texts/" prefix as a read-only static string property,
 * so calling code can write a member name instead of a raw key string. Every getter does one
 * thing: it passes a fixed key literal to ScriptLocalization.Get with the same trailing arguments
 * and returns the result unchanged. Nothing is stored in these classes, and no getter depends on
 * another, so reads can happen in any order. The members are listed in ordinal order of their
 * names.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
                        /// <summary>
                        /// Each read calls ScriptLocalization.Get again and keeps nothing, so a
                        /// cached copy of the string stays whatever Get returned at the moment it
                        /// was read. The key is "Events_Texts/" followed by the property name, and
                        /// the trailing arguments (true, 0, true, false, null, null) are the same
                        /// in every getter of this class. A new entry should copy that whole
                        /// argument list so it is looked up the same way as its neighbours.
                        /// </summary>
                        public static System.String S7_Evt_4_Dia_4_Desc_1 { 
			get {
				// Get here binds to the enclosing ScriptLocalization class, not to anything in
				// Events_Texts, because the nested class only adds properties. The literal is the
				// only link to the stored text.
				return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// For example, the key for this member is "Events_Texts/" + "S7_Evt_4_Name", giving
		/// "Events_Texts/S7_Evt_4_Name". It is the property name with the group prefix in front.
		/// </summary>
		public static System.String S7_Evt_4_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_4_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// The key string and the property name are written separately, so renaming one does not
		/// change the other. If a property is renamed, the literal must stay as it is, or the
		/// lookup will ask for a different key while the code still compiles.
		/// </summary>
		public static System.String S7_Evt_5_Dia_1_Desc_1 { 
			get {
				// The "_Desc_2" key differs from the one above only in its last digit. A slip in
				// that digit would still compile and would fetch the neighbouring entry's text
				// instead of failing.
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_1_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// The "_Opt_1_Desc" member comes before "_Opt_1_Name" because 'D' sorts before 'N' in
		/// ordinal order. That ordering holds for every such pair in this class.
		/// </summary>
		public static System.String S7_Evt_5_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S7_Evt_5_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// "S7_Evt_5_Name" is placed after all the "S7_Evt_5_Dia_..." members because 'D' precedes
		/// 'N' in ordinal order. The "_Name" member closes each prefix group in this class for the
		/// same reason.
		/// </summary>
		public static System.String S7_Evt_5_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S7_Evt_5_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// The "S8_" members start here, placed after every "S7_" member because '7' precedes '8'
		/// in ordinal order. New members should go in at their ordinal position so the listing
		/// stays easy to search by eye.
		/// </summary>
		public static System.String S8_Evt_1_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// Like every getter here, this one returns exactly what Get returns, with no trimming,
		/// formatting or null check in between. Any handling of an unknown key is therefore decided
		/// inside Get, not here.
		/// </summary>
		public static System.String S8_Evt_1_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_1_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_1_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_1_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_1_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_1_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_1_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_1_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_1_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// The literal repeats the "Events_Texts/" prefix shared by every key in this class, so
		/// changing that prefix means editing every literal in the class, not just one.
		/// </summary>
		public static System.String S8_Evt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_2_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// This prefix group has both "_Dia_1_Desc_1" and "_Dia_1_Desc_2", while "S8_Evt_1" and
		/// "S8_Evt_2" above have only "_Desc_1". The set of members differs from group to group, so
		/// code cannot assume every numbered member exists for every prefix.
		/// </summary>
		public static System.String S8_Evt_3_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_1_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_3_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// Adding or removing a property here changes nothing about the text Get can find. It only
		/// decides which keys are reachable through a named member, so a key can still exist with
		/// no property pointing at it.
		/// </summary>
		public static System.String S8_Evt_4_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_1_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_4_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// Because these are properties and not constants, each use compiles to a call. Their
		/// values can't be used in const declarations, attribute arguments or switch case labels,
		/// which need compile-time constants.
		/// </summary>
		public static System.String S8_Evt_4_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_4_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_1_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S8_Evt_5_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S8_Evt_5_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// The "S9_" members start here, after every "S8_" member, following the same ordinal
		/// ordering.
		/// </summary>
		public static System.String S9_Evt_1_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// Here "_Dia_2" has two Desc members ("_Desc_1" and "_Desc_2") and "_Dia_3" has one. The
		/// numbering within a prefix is not uniform, so each key has to be checked one by one.
		/// </summary>
		public static System.String S9_Evt_1_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_2_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_2_Desc_2", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// "S9_Evt_1_Dia_4_Desc_2" sits between "_Dia_4_Desc_1" and "S9_Evt_1_Name", which matches
		/// ordinal order, since '2' follows '1' and 'D' precedes 'N'.
		/// </summary>
		public static System.String S9_Evt_1_Dia_4_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_1_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// Every getter in this class has the same body apart from its key literal. A change to how
		/// these texts are fetched, such as a different argument list, has to be made in each
		/// getter to keep them consistent.
		/// </summary>
		public static System.String S9_Evt_2_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_3_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// Unlike the other "S9_" groups with a "_Dia_1_Desc_1" member, this one goes straight from
		/// "_Dia_1_Desc_1" to "_Dia_1_Opt_1_Desc", with no "_Desc_2". That is consistent with the
		/// ordinal ordering.
		/// </summary>
		public static System.String S9_Evt_4_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String S9_Evt_4_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/S9_Evt_4_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// The "SZ1_" members come after every "S9_" member because the character '9' has a lower
		/// ordinal value than 'Z'. A plain ordinal sort of the names reproduces this order.
		/// </summary>
		public static System.String SZ1_Evt_1_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_1_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_1_Opt_3_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_1_Opt_3_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// In the "SZ1_Evt_1" group, "_Dia_2", "_Dia_3" and "_Dia_4" each have a "_Desc_1" and a
		/// "_Desc_2" member. Each one is a separate lookup with its own literal.
		/// </summary>
		public static System.String SZ1_Evt_1_Dia_2_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_2_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_2_Desc_2", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_3_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_3_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_3_Desc_2", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_4_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_1_Dia_4_Desc_2 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// Worked key: "Events_Texts/" + "SZ1_Evt_1_Name" gives "Events_Texts/SZ1_Evt_1_Name". It
		/// follows the same prefix-plus-name rule as every other member here.
		/// </summary>
		public static System.String SZ1_Evt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_1_Name", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// "SZ1_Evt_2" has no "_Name" member in this class, and its last entry is
		/// "_Dia_1_Opt_2_Name". Callers must not expect the same set of members as the "SZ1_Evt_1"
		/// group.
		/// </summary>
		public static System.String SZ1_Evt_2_Dia_1_Desc_1 { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_2_Dia_1_Opt_1_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_2_Dia_1_Opt_1_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
			} 
		}
		public static System.String SZ1_Evt_2_Dia_1_Opt_2_Desc { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
			} 
		}
		/// <summary>
		/// This last getter follows the same pattern as the rest. Any member appended after it
		/// should keep the ordinal order and the shared argument list of Get.
		/// </summary>
		public static System.String SZ1_Evt_2_Dia_1_Opt_2_Name { 
			get {
				return ScriptLocalization.Get("Events_Texts/SZ1_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
			} 
		}
	}
    }
}
