/*
 * Exposes localized event texts as static read-only string properties. Each property forwards a
 * fixed term key to ScriptLocalization.Get and returns whatever that call yields. The key is
 * always the literal "Events_Texts/" followed by the property's own name. The other six arguments
 * are the same literals, true, 0, true, false, null and null, in every getter. No property keeps a
 * result, so each read runs a new lookup, and the properties need no setup or call order among
 * themselves. Callers name a text at compile time instead of typing the term string, so a
 * misspelled property name will not compile, while a misspelled key literal still would.
 */
using System.Runtime.CompilerServices;

namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Events_Texts
		{
			/// <summary>
			/// The V2_Evt_4 accessors here are Dia_1_Opt_2_Name, Dia_1_Opt_3_Desc,
			/// Dia_1_Opt_3_Name, Dia_2_Desc_1, Dia_2_Desc_2, Dia_3_Desc_1, Dia_4_Desc_1 and Name,
			/// eight in all, declared in ordinal order of their names.
			/// </summary>
			public static string V2_Evt_4_Dia_1_Opt_2_Name
			{
				get
				{
					// The key is built by prefixing the property name with the category path. For
					// this getter, "Events_Texts/" plus "V2_Evt_4_Dia_1_Opt_2_Name" gives the
					// literal below. The name and the key are separate literals, so renaming the
					// property leaves the lookup unchanged. Editing only the string makes the
					// property ask Get for a different term.
					return ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Within an option, the Desc key is declared before the Name key because "Desc" sorts
			/// before "Name" ordinally. So Opt_3_Desc comes first and Opt_3_Name follows it, the
			/// same as for every other option pair in this class.
			/// </summary>
			public static string V2_Evt_4_Dia_1_Opt_3_Desc
			{
				get
				{
					// The arguments after the key are passed by position and are identical to
					// those of every sibling getter. A change to any one of them here would make
					// this text resolve differently from the rest of the category.
					return ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_4_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Dia_2 of V2_Evt_4 has two description keys, numbered from 1 upward as Desc_1 and
			/// Desc_2. Each gets its own property, and they are not joined in this code, so a
			/// caller that shows both reads the two properties separately.
			/// </summary>
			public static string V2_Evt_4_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_4_Dia_2_Desc_2
			{
				get
				{
					// A reference to this property has no value of its own; every reference calls
					// Get again. A caller that stores the returned string keeps the text as Get
					// produced it at that moment, and later reads of the property do not update
					// it.
					return ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_2_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_4_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_4_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The bare Name key closes each event's run of accessors. "Name" sorts after every
			/// "Dia_" suffix, since 'N' follows 'D' in ordinal order. For example, V2_Evt_4_Name
			/// comes after V2_Evt_4_Dia_4_Desc_1.
			/// </summary>
			public static string V2_Evt_4_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_4_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V2_Evt_5 has thirteen accessors: Dia_1_Desc_1, then a Desc and a Name for each of
			/// Opt_1 to Opt_3, then Dia_2_Desc_1, Dia_3_Desc_1, Dia_3_Desc_2, Dia_4_Desc_1,
			/// Dia_4_Desc_2 and finally Name.
			/// </summary>
			public static string V2_Evt_5_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Option keys pair up by number. Opt_1_Desc and Opt_1_Name share the prefix
			/// V2_Evt_5_Dia_1_Opt_1 and differ only in the last segment, so adding or removing an
			/// option means touching both properties to keep the pair complete.
			/// </summary>
			public static string V2_Evt_5_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// In V2_Evt_5, Dia_3 carries two description keys, where V2_Evt_4 has only one. The
			/// count of Desc_n entries per Dia number therefore varies from event to event and
			/// cannot be assumed from a neighbouring group.
			/// </summary>
			public static string V2_Evt_5_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_3_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_3_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_4_Desc_1
			{
				get
				{
					// Dia_4 of V2_Evt_5 also has two descriptions, Desc_1 here and Desc_2 next.
					// Both follow the same prefix-plus-name key rule with the full property name
					// after "Events_Texts/".
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Dia_4_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Dia_4_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string V2_Evt_5_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V2_Evt_5_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V3_Evt_1 has thirteen accessors: Dia_1_Desc_1 and Dia_1_Desc_2, the three Desc and
			/// Name option pairs under Dia_1, Dia_2_Desc_1, Dia_3_Desc_1, Dia_4_Desc_1,
			/// Dia_4_Desc_2 and Name. In this group the extra descriptions sit in Dia_1 and Dia_4.
			/// </summary>
			public static string V3_Evt_1_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_1_Desc_2
			{
				get
				{
					// Desc_2 sorts after Desc_1 and before any Opt key because "Desc" precedes
					// "Opt" ordinally. That is why both Dia_1 descriptions come ahead of the
					// option pairs.
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_1_Dia_4_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Dia_4_Desc_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Every getter here has the same shape: one Get call with a string literal and six
			/// constant arguments, and no branching or other state. Any difference between two
			/// texts therefore comes entirely from the key literal.
			/// </summary>
			public static string V3_Evt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_1_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V3_Evt_2 repeats the thirteen-key shape of V3_Evt_1 suffix for suffix. Its keys
			/// differ only in the Evt number, for example V3_Evt_2_Dia_4_Desc_2 against
			/// V3_Evt_1_Dia_4_Desc_2.
			/// </summary>
			public static string V3_Evt_2_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_2_Dia_4_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Dia_4_Desc_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V3_Evt_2_Name resolves the term "Events_Texts/V3_Evt_2_Name" through the same Get
			/// call as the dialogue entries. This shows that the category prefix is shared by
			/// names, descriptions and options alike.
			/// </summary>
			public static string V3_Evt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_2_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V3_Evt_3 has eleven accessors: a single Dia_1_Desc_1, the six option keys, one
			/// description each for Dia_2, Dia_3 and Dia_4, and Name. It is the first group here
			/// with no second description anywhere.
			/// </summary>
			public static string V3_Evt_3_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_2_Desc_1
			{
				get
				{
					// Dia_2, Dia_3 and Dia_4 in V3_Evt_3 each have only Desc_1, so a caller that
					// reads a Desc_2 for these dialogues has no property to reach in this group.
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V3_Evt_4 has twelve accessors. Dia_1 has Desc_1 and Desc_2, then the six option keys
			/// follow, then one description each for Dia_2, Dia_3 and Dia_4, then Name.
			/// </summary>
			public static string V3_Evt_4_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V3_Evt_4_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V3_Evt_4_Name is the last V3 key. The next key begins with "V4", which sorts after
			/// "V3", so the whole V3 block sits between the V2 and V4 blocks.
			/// </summary>
			public static string V3_Evt_4_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V3_Evt_4_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V4_Evt_1 has eleven accessors, the same eleven suffixes as V3_Evt_3: Dia_1_Desc_1,
			/// three option pairs, one description each for Dia_2 to Dia_4, and Name.
			/// </summary>
			public static string V4_Evt_1_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_1_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V4_Evt_2 has twelve accessors. Its second description is on Dia_2 rather than Dia_1,
			/// so the run reads Dia_2_Desc_1, Dia_2_Desc_2, Dia_3_Desc_1, Dia_4_Desc_1, then Name.
			/// </summary>
			public static string V4_Evt_2_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_2_Desc_2
			{
				get
				{
					// For V4_Evt_2_Dia_2_Desc_2 the traced key is "Events_Texts/" plus
					// "V4_Evt_2_Dia_2_Desc_2". The last digit is the only difference from the
					// Desc_1 getter just above, so a one-character slip between the two would swap
					// their texts.
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_2_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_2_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V4_Evt_3 and V4_Evt_4 each have eleven accessors with identical suffixes:
			/// Dia_1_Desc_1, Opt_1 to Opt_3 as Desc and Name pairs, Dia_2_Desc_1, Dia_3_Desc_1,
			/// Dia_4_Desc_1 and Name.
			/// </summary>
			public static string V4_Evt_3_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_3_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V4_Evt_4 starts here and keeps the eleven-key layout described for V4_Evt_3, ending
			/// with V4_Evt_4_Name.
			/// </summary>
			public static string V4_Evt_4_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_4_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_4_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V4_Evt_5 has twelve accessors. It has two Dia_1 descriptions before the option pairs
			/// and single descriptions for Dia_2, Dia_3 and Dia_4, the same suffix set as V3_Evt_4.
			/// </summary>
			public static string V4_Evt_5_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_1_Desc_2
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_1_Desc_2", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V4_Evt_5_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V4_Evt_5_Name ends the V4 block. That block holds Evt_1 to Evt_5 with 11, 12, 11, 11
			/// and 12 accessors, 57 properties in total.
			/// </summary>
			public static string V4_Evt_5_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V4_Evt_5_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V5_Evt_1 has eleven accessors in the single-description layout: Dia_1_Desc_1, the
			/// three option pairs, Dia_2_Desc_1, Dia_3_Desc_1, Dia_4_Desc_1 and Name.
			/// </summary>
			public static string V5_Evt_1_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_1_Opt_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_1_Opt_1_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_1_Opt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_1_Opt_1_Name", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_1_Opt_2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_1_Opt_2_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_1_Opt_2_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_1_Opt_2_Name", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_1_Opt_3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_1_Opt_3_Desc", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_1_Opt_3_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_1_Opt_3_Name", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_2_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_2_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_3_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_3_Desc_1", true, 0, true, false, null, null);
				}
			}

			public static string V5_Evt_1_Dia_4_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Dia_4_Desc_1", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// V5_Evt_1_Name, like every Name getter here, takes no part in choosing between
			/// options. It only returns the text Get gives for its term.
			/// </summary>
			public static string V5_Evt_1_Name
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_1_Name", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// The class body closes with V5_Evt_2_Dia_1_Desc_1, the only V5_Evt_2 accessor in it.
			/// It resolves "Events_Texts/V5_Evt_2_Dia_1_Desc_1" with the same fixed arguments as
			/// every getter above.
			/// </summary>
			public static string V5_Evt_2_Dia_1_Desc_1
			{
				get
				{
					return ScriptLocalization.Get("Events_Texts/V5_Evt_2_Dia_1_Desc_1", true, 0, true, false, null, null);
				}
			}
		}
	}
}
