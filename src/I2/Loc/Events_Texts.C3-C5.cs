/*
 * Exposes localized text as static read-only string properties on the nested Events_Texts class
 * inside ScriptLocalization. Each getter hands ScriptLocalization.Get a fixed key and returns
 * whatever Get returns. The key is "Events_Texts/" followed by the property's own name. Every
 * getter passes the same six trailing arguments after the key. No fields are declared, so the
 * getters share no state and nothing is cached: every read calls Get again. Callers only touch the
 * property name, and Get only sees the key string, so the two must be kept in step by hand.
 */
using UnityEngine;

namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
			/// <summary>
			/// The getter builds nothing at runtime: the whole key is a string literal, and its
			/// part after the slash repeats the property name exactly. The rest of the call is the
			/// literal list true, 0, true, false, null, null, which recurs unchanged in every
			/// getter below. That makes each getter a pure pass-through, and its result depends
			/// only on what Get does with this key at the moment of the read.
			/// </summary>
			public static string C3_Evt_2_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// The Name getter's key differs from the Desc getter just above only in its final
			/// segment. In this file each Opt_n entry comes as a Desc and Name pair, with Desc
			/// first. Renaming a property without editing its literal leaves callers reading the
			/// old key. Editing only the literal keeps the caller-facing name but looks up a
			/// different key.
			/// </summary>
			public static string C3_Evt_2_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// Members are laid out in ordinal order of their names, which is why Dia_2 follows
			/// Dia_1_Opt_3_Name: comparing "Dia_1_..." with "Dia_2_..." decides at the digit. The
			/// compiler does not need this order. Keeping it only helps to find the right spot when
			/// a new key is added.
			/// </summary>
			public static string C3_Evt_2_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_2_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_2_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// This sorts after all the Dia entries of the same prefix because "N" comes after "D"
			/// in ordinal comparison. So each group in this file ends with its Name getter, and the
			/// Name getter marks where the next group starts.
			/// </summary>
			public static string C3_Evt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// A full group starts here, and its layout is the one most groups below repeat. Dia_1
			/// has a Desc_1, then three Opt pairs (Opt_1 to Opt_3, each Desc then Name). Dia_2,
			/// Dia_3 and Dia_4 follow with their Desc entries, and the group's Name comes last.
			/// </summary>
			public static string C3_Evt_3_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_3_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_3_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_3_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_3_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_3_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_3_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// This Dia_2 has two numbered Desc entries. Everywhere in this file, Desc numbering
			/// within a Dia starts at 1 and has no gaps. A caller picking an entry by number has to
			/// stop at the highest property that exists, because no property is generated beyond
			/// it.
			/// </summary>
			public static string C3_Evt_3_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_3_Dia_2_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_2_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// Read this getter twice and Get runs twice with the same literal key. Any change in
			/// what Get returns between the two reads shows up on the second one, because this
			/// class keeps nothing between reads.
			/// </summary>
			public static string C3_Evt_3_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_3_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// Reading C3_Evt_3_Name runs Get("Events_Texts/C3_Evt_3_Name", true, 0, true, false,
			/// null, null) and returns its result unchanged. No null check, trimming or formatting
			/// happens here, so anything special about the returned string comes from Get.
			/// </summary>
			public static string C3_Evt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// This group's Dia_1 opens with two Desc entries, Desc_1 and Desc_2, before its Opt
			/// pairs. The earlier groups have one. The number of Desc entries per Dia varies
			/// between groups, so code that walks them cannot assume a fixed count.
			/// </summary>
			public static string C3_Evt_4_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_1_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_2_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_2_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// Dia_3 in this group also has two Desc entries, while its Dia_2 and Dia_3 are
			/// otherwise laid out as in the C3_Evt_3 group. The counts come only from which
			/// properties are declared; nothing here computes or checks them.
			/// </summary>
			public static string C3_Evt_4_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_3_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_3_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_4_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_4_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// The C3_Evt_5 group's Dia_1 has the longest run of Desc entries in its group, Desc_1
			/// through Desc_5, and its three Opt pairs follow them. A sixth entry would need a new
			/// property with its own matching literal; no code here derives keys from an index.
			/// </summary>
			public static string C3_Evt_5_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Desc_3
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Desc_3", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Desc_4
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Desc_4", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Desc_5
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Desc_5", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// From here to the group's Name, each of Dia_2, Dia_3 and Dia_4 has a single Desc_1,
			/// as in C3_Evt_2. Only Dia_1 carries Opt pairs anywhere in this file.
			/// </summary>
			public static string C3_Evt_5_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C3_Evt_5_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// This closes the C3 run of groups. The getters that follow use a C4 prefix but call
			/// Get in exactly the same way and with the same trailing arguments. Only the literal
			/// key changes.
			/// </summary>
			public static string C3_Evt_5_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C3_Evt_5_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// The C4_Evt_1 group repeats the plain layout: one Desc under Dia_1, then three Opt
			/// pairs, then one Desc each under Dia_2 to Dia_4, then the Name. Keys keep the same
			/// "Events_Texts/" head, so these share one key space with the C3 entries, and two
			/// properties never share a literal.
			/// </summary>
			public static string C4_Evt_1_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// C4_Evt_2 follows the same plain layout as C4_Evt_1. The two groups differ only in
			/// the group number embedded in each key. A copy-paste edit that updates the property
			/// name but not its literal would silently read a C4_Evt_1 key.
			/// </summary>
			public static string C4_Evt_2_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// The C4_Evt_3 group keeps the plain Dia_1 layout, but its Dia_4 is the exception
			/// further down.
			/// </summary>
			public static string C4_Evt_3_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// This Dia_4 has four Desc entries, Desc_1 to Desc_4. Every other Dia_4 in this file
			/// has only Desc_1, so logic that counts entries per Dia has to handle this group
			/// separately.
			/// </summary>
			public static string C4_Evt_3_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_4_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_4_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_4_Desc_3
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_4_Desc_3", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Dia_4_Desc_4
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Dia_4_Desc_4", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// C4_Evt_4's Dia_1 has two Desc entries, like C3_Evt_4. Its Dia_2 to Dia_4 have one
			/// each.
			/// </summary>
			public static string C4_Evt_4_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_1_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_4_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_4_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// C4_Evt_5 mirrors C3_Evt_5: five Desc entries under Dia_1, then three Opt pairs, then
			/// single Desc entries under Dia_2 to Dia_4. The literal keys differ only in the C4 and
			/// C3 prefix.
			/// </summary>
			public static string C4_Evt_5_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Desc_3
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Desc_3", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Desc_4
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Desc_4", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Desc_5
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Desc_5", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C4_Evt_5_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// Last getter with the C4 prefix. As with every Name getter here, its key has no Dia
			/// segment, e.g. "Events_Texts/C4_Evt_5_Name".
			/// </summary>
			public static string C4_Evt_5_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C4_Evt_5_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// The C5 groups start here with the same call shape. C5_Evt_1's Dia_1 has two Desc
			/// entries, and its Dia_2 below also has two.
			/// </summary>
			public static string C5_Evt_1_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_1_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// Two Desc entries here under Dia_2, against one under Dia_3 and Dia_4 of the same
			/// group.
			/// </summary>
			public static string C5_Evt_1_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_2_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_2_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// C5_Evt_2 has two Desc entries under Dia_1 and one each under Dia_2 to Dia_4, like
			/// C4_Evt_4.
			/// </summary>
			public static string C5_Evt_2_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_1_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_1_Opt_2_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_1_Opt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_1_Opt_3_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_1_Opt_3_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_2_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_3_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Dia_4_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_2_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_2_Name", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// C5_Evt_3 starts with two Desc entries under Dia_1.
			/// </summary>
			public static string C5_Evt_3_Dia_1_Desc_1
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_3_Dia_1_Desc_2
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}
			
			public static string C5_Evt_3_Dia_1_Opt_1_Desc
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}
			
			/// <summary>
			/// Last member of this part of the nested class. Both ScriptLocalization and
			/// Events_Texts are declared partial, so other declarations of them can add members to
			/// the same class. Adding a property whose name already exists in any part of the class
			/// fails to compile, which keeps each property name unique even though the literal keys
			/// themselves are not checked.
			/// </summary>
			public static string C5_Evt_3_Dia_1_Opt_1_Name
			{
				get 
				{
					return ScriptLocalization.Get("Events_Texts/C5_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}
        }
    }
}
