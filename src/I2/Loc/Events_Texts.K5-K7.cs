/*
 * Exposes one block of event texts as static read-only string properties. Each property hands a
 * fixed term key to ScriptLocalization.Get and returns whatever that call yields. The key is
 * always the category prefix "Events_Texts/" followed by the property's own name, so callers get
 * named, compile-checked members while the lookup itself stays string-based. Nothing is cached or
 * stored, so every read performs a fresh lookup. All getters pass the same trailing arguments, and
 * the properties appear in ordinal order of their names, grouped by K-prefixed Evt, then by Dia,
 * with each Evt's Name last.
 */
using UnityEngine;

namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Events_Texts
		{
			/// <summary>
			/// Like every property below it, this is a computed property with no backing field, so
			/// each read repeats the Get call rather than reusing an earlier result.
			/// </summary>
			public static string K5_Evt_5_Dia_1_Desc_2
			{
				// Only a getter is declared, so callers cannot assign text through this property;
				// any change to the returned text has to happen in whatever Get reads.
				get
				{
					// The compiler does not check the key literal against the property name.
					// Renaming the property without editing the string leaves it reading the old
					// term. Worked key: "Events_Texts/" + "K5_Evt_5_Dia_1_Desc_2" gives the
					// literal passed here.
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Option entries come in pairs, one Desc and one Name per Opt number. Under Dia_1 of
			/// every Evt in this block the numbers run from 1 to 3, and Desc sorts before Name
			/// because 'D' precedes 'N'.
			/// </summary>
			public static string K5_Evt_5_Dia_1_Opt_1_Desc
			{
				get
				{
					// The six arguments after the key are the same literals in every getter here
					// (true, 0, true, false, null, null). Editing them in one call changes lookup
					// behaviour for that single text only, while its neighbours keep the shared
					// values.
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The getter returns Get's result unchanged, with no null check, trimming or fallback
			/// text of its own. Whatever Get yields for a term it cannot resolve therefore reaches
			/// the caller as is.
			/// </summary>
			public static string K5_Evt_5_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_5_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_5_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_5_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_5_Dia_1_Opt_3_Name
			{
				get
				{
					// The arguments are positional literals. If the parameters of Get were
					// reordered and the types still lined up, such as two of the bool positions
					// being swapped, these calls would keep compiling but pass each value to a
					// different parameter.
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Dia_2, Dia_3 and Dia_4 of K5_Evt_5 each expose a single Desc_1 and no options.
			/// Across this whole block, Opt entries occur only under Dia_1.
			/// </summary>
			public static string K5_Evt_5_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_5_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_5_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_5_Dia_4_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Dia_4_Desc_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The Name entry sorts after all Dia entries of the same Evt, because 'N' follows 'D'.
			/// It therefore closes each Evt's group, and K5_Evt_6 starts right after it.
			/// </summary>
			public static string K5_Evt_5_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_5_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K5_Evt_6 has Desc_1 and Desc_2 under Dia_1, three Name/Desc option pairs, and a
			/// single Desc_1 for each of Dia_2 to Dia_4, followed by Name.
			/// </summary>
			public static string K5_Evt_6_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This class holds no mapping from an Opt to the Dia that follows it. It only supplies
			/// strings by key, and each Dia text is reached through its own property.
			/// </summary>
			public static string K5_Evt_6_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K5_Evt_6_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K5_Evt_6_Name is the last K5 entry here. The next property begins the K6 entries
			/// because "K5" sorts before "K6" in ordinal comparison.
			/// </summary>
			public static string K5_Evt_6_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K5_Evt_6_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The K6 entries open here. Worked key: K6_Evt_1_Dia_1_Desc_1 calls
			/// Get("Events_Texts/K6_Evt_1_Dia_1_Desc_1", ...). The prefix matches the name of the
			/// enclosing nested class.
			/// </summary>
			public static string K6_Evt_1_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Dia_3 and Dia_4 follow the single-description pattern. Each is read independently,
			/// so a caller that shows both texts makes one Get call per text.
			/// </summary>
			public static string K6_Evt_1_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_1_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Names are the only link between these properties and the term keys. A new text
			/// therefore needs a getter whose literal carries the exact matching suffix after
			/// "Events_Texts/".
			/// </summary>
			public static string K6_Evt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_1_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K6_Evt_2 differs from K6_Evt_1 in that its Dia_1 has only Desc_1, so the option
			/// properties follow directly after that single description.
			/// </summary>
			public static string K6_Evt_2_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_2_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Every getter is static, so this one is read as
			/// ScriptLocalization.Events_Texts.K6_Evt_2_Name without creating any instance.
			/// </summary>
			public static string K6_Evt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_2_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K6_Evt_3 shares K6_Evt_2's shape: one Dia_1 description, three option pairs, one
			/// description each for Dia_2 to Dia_4, then Name.
			/// </summary>
			public static string K6_Evt_3_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_3_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The key string keeps the same underscore-separated segments as the property name.
			/// After the "Events_Texts/" prefix the two can be compared character by character,
			/// which is the quickest check when a text comes back unexpected.
			/// </summary>
			public static string K6_Evt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K6_Evt_4 returns to the two-description form of Dia_1 (Desc_1 and Desc_2), the same
			/// shape as K6_Evt_1 and K5_Evt_6.
			/// </summary>
			public static string K6_Evt_4_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_4_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The getter body is a single expression with no lock, cache or lazy field. The cost
			/// of each read is therefore exactly the cost of one Get call.
			/// </summary>
			public static string K6_Evt_4_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_4_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K6_Evt_5 and K6_Evt_6 both use the single-description Dia_1 layout already seen in
			/// K6_Evt_2 and K6_Evt_3.
			/// </summary>
			public static string K6_Evt_5_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_5_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Worked key: this getter asks Get for "Events_Texts/K6_Evt_5_Name". This class never
			/// inspects the returned string, so an empty or unexpected value has to be traced
			/// inside Get or in its data.
			/// </summary>
			public static string K6_Evt_5_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_5_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K6_Evt_6 is the last K6 group. Its Dia_1 goes straight from Desc_1 to the option
			/// pairs.
			/// </summary>
			public static string K6_Evt_6_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K6_Evt_6_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The ordinal ordering is only layout, and the compiler does not depend on it. It
			/// stays tidy here because single digits are used. Under the same rule an Evt_10 would
			/// sort ahead of every Evt_1 entry, since '0' is below '_' in ordinal order.
			/// </summary>
			public static string K6_Evt_6_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K6_Evt_6_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The K7 entries begin with K7_Evt_1, which has the two-description Dia_1 form.
			/// </summary>
			public static string K7_Evt_1_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_1_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// A Name getter differs from the Dia getters only in its key suffix. Get receives
			/// nothing that marks this text as a title rather than body text.
			/// </summary>
			public static string K7_Evt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_1_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K7_Evt_2 has one Dia_1 description but, unlike the K6 events, carries two
			/// descriptions under Dia_3 (Desc_1 and Desc_2).
			/// </summary>
			public static string K7_Evt_2_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This is the only Desc_2 outside Dia_1 in this block. In sort order it sits between
			/// Dia_3_Desc_1 and Dia_4_Desc_1.
			/// </summary>
			public static string K7_Evt_2_Dia_3_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_3_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_2_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K7_Evt_3 carries three Dia_1 descriptions, Desc_1 to Desc_3, which is the most held
			/// by any Dia in this block.
			/// </summary>
			public static string K7_Evt_3_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Desc_3 sorts before Opt_1_Desc because 'D' precedes 'O', so the three descriptions
			/// stay together ahead of the options.
			/// </summary>
			public static string K7_Evt_3_Dia_1_Desc_3
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Desc_3", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// K7_Evt_4 starts with the two-description Dia_1 form, like K7_Evt_1.
			/// </summary>
			public static string K7_Evt_4_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_4_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_4_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_4_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_4_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_4_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_4_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string K7_Evt_4_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// This is the last property in this declaration of Events_Texts, and the nested class
			/// closes right after it.
			/// </summary>
			public static string K7_Evt_4_Dia_2_Desc_1
			{
				get
				{
					// Events_Texts is a nested static partial class. More getters for the same
					// category can therefore be added in another partial declaration and still be
					// read through the same ScriptLocalization.Events_Texts path.
					return ScriptLocalization.Get("Events_Texts/K7_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}
		}
	}
}
