/*
 * Exposes mission dialog texts as 187 static read-only string properties nested under
 * ScriptLocalization.Missions_Dialog. Each property forwards one fixed key of the form
 * "Missions_Dialog/<property name>" to ScriptLocalization.Get, always with the same trailing
 * argument list, and hands the result back unchanged. Nothing is stored, so every read repeats the
 * call. Properties are grouped first by a prefix such as R3 or S12, then by a part named Expired,
 * Intro, Lose, Map, Start or Win, then by a number counting up from 1. No property depends on
 * another, so callers may read them in any order.
 */
using UnityEngine;
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Missions_Dialog
		{
            /// <summary>
            /// The key text is the class name, a slash, and then the property name exactly, so
            /// R2_Win_1 gives "Missions_Dialog/R2_Win_1". Renaming the property does not change the
            /// key, and editing the key alone changes which entry Get receives. Both have to be
            /// kept in step by hand, because nothing ties the string to the name.
            /// </summary>
            public static string R2_Win_1
			{
				// Only a getter is declared, so the property is read-only. There is no backing
				// field or setter, and any assignment to it is rejected at compile time.
				get
				{
                    // Every getter in this class passes the same literal list after the key. No
                    // shared constant or helper holds that list, so a change meant for all dialog
                    // lines has to be repeated in every call, or the getters will start asking Get
                    // for different things.
                    return ScriptLocalization.Get("Missions_Dialog/R2_Win_1", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// In this class the R2 group holds only three properties, all of them Win, numbered 1
            /// to 3 with no gap. It is the only group here without an Intro_1.
            /// </summary>
            public static string R2_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R2_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string R2_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R2_Win_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R3 opens the groups that carry an Expired entry. R3, R4 and R5 each have exactly
            /// one, Expired_1, and none of the S groups below has any Expired property.
            /// </summary>
            public static string R3_Expired_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Expired_1", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// Within a group the parts run Expired, Intro, Lose, Map, Start, Win, which is
            /// alphabetical order. A new part name slotted in by the same rule keeps each group
            /// contiguous and easy to scan.
            /// </summary>
            public static string R3_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Intro_1", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R3 has Expired_1, Intro_1, Lose_1 to 3, Map_1 to 4, Start_1 to 6 and Win_1 to 3.
            /// That is 1 + 1 + 3 + 4 + 6 + 3 = 18 properties.
            /// </summary>
            public static string R3_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string R3_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string R3_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Lose_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// The number suffix is only part of the key text, not an index. Reading R3_Map_4 asks
            /// Get for "Missions_Dialog/R3_Map_4", and no code here loops over the numbers or
            /// checks that they are contiguous.
            /// </summary>
            public static string R3_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string R3_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string R3_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string R3_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Map_4", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// Six Start entries make R3 the longest Start run among the R groups, where R4 has
            /// five and R5 has four. Each number is a separate property with its own hard-coded
            /// key.
            /// </summary>
            public static string R3_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string R3_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string R3_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string R3_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string R3_Start_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Start_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// To add a line such as R3_Start_7, declare one more property whose key ends in the
            /// same text. Nothing else here needs to change, since this class keeps no list, count
            /// or table of its entries.
            /// </summary>
            public static string R3_Start_6
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Start_6", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R3 ends with three Win entries, the same count as R2, R4 and R5.
            /// </summary>
            public static string R3_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string R3_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string R3_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R3_Win_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R4 repeats R3's layout except that Start stops at 5. That gives 17 properties:
            /// Expired_1, Intro_1, Lose_1 to 3, Map_1 to 4, Start_1 to 5 and Win_1 to 3.
            /// </summary>
            public static string R4_Expired_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Expired_1", true, 0, true, false, null, null);
				}
			}
            public static string R4_Intro_1
			{
				get
				{
                    // The value returned is whatever Get yields at the moment of the read. A
                    // caller that stores the string keeps that string and sees a different result
                    // only by reading the property again.
                    return ScriptLocalization.Get("Missions_Dialog/R4_Intro_1", true, 0, true, false, null, null);
				}
			}
            public static string R4_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string R4_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string R4_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Lose_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R4 has four Map entries, numbered 1 to 4, like R3 and R5.
            /// </summary>
            public static string R4_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string R4_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string R4_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string R4_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Map_4", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R4_Start_1 to R4_Start_5 follow in order, with no sixth entry in this group.
            /// </summary>
            public static string R4_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string R4_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string R4_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string R4_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string R4_Start_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Start_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R4_Win_1 to R4_Win_3 close the R4 group.
            /// </summary>
            public static string R4_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string R4_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string R4_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R4_Win_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R5 has 16 properties: Expired_1, Intro_1, Lose_1 to 3, Map_1 to 4, Start_1 to 4 and
            /// Win_1 to 3. Its Start run is the shortest among the R groups.
            /// </summary>
            public static string R5_Expired_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Expired_1", true, 0, true, false, null, null);
				}
			}
            public static string R5_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Intro_1", true, 0, true, false, null, null);
				}
			}
            public static string R5_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string R5_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string R5_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Lose_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R5 keeps the four-entry Map run that every R group with a Map part has.
            /// </summary>
            public static string R5_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string R5_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string R5_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string R5_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Map_4", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R5_Start_1 to R5_Start_4 are the only Start entries in R5.
            /// </summary>
            public static string R5_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string R5_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string R5_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string R5_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string R5_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string R5_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Win_2", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// R5_Win_3 is the last R property. The S groups follow directly because 'R' sorts
            /// before 'S'.
            /// </summary>
            public static string R5_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/R5_Win_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S10 comes after R5 but before S1 because the names follow character-code order.
            /// "S10_" and "S1_" share "S1", and then '0' (code 48) is below '_' (code 95), so S10,
            /// S11 and S12 all precede S1. Declaration order has no effect on lookups; it only
            /// decides where a new entry belongs.
            /// </summary>
            public static string S10_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Intro_1", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// The S groups start at Intro and have no Expired part. S10 holds Intro_1, Lose_1 to
            /// 3, Map_1 to 4, Start_1 to 5 and Win_1 to 5, which is 18 properties.
            /// </summary>
            public static string S10_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string S10_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string S10_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Lose_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S10 has four Map entries, fewer than the five that S11, S1, S2, S3 and S4 have, and
            /// the six that S12 has.
            /// </summary>
            public static string S10_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string S10_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string S10_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string S10_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Map_4", true, 0, true, false, null, null);
				}
			}
            public static string S10_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string S10_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string S10_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string S10_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string S10_Start_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Start_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// Win runs to 5 in S10, S11, S12, S1 and S2. It stops at 3 in every R group and in S3,
            /// and at 2 in S4.
            /// </summary>
            public static string S10_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string S10_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string S10_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Win_3", true, 0, true, false, null, null);
				}
			}
            public static string S10_Win_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Win_4", true, 0, true, false, null, null);
				}
			}
            public static string S10_Win_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S10_Win_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S11 holds Intro_1, Lose_1 to 3, Map_1 to 5, Start_1 to 5 and Win_1 to 5. That is 19
            /// properties, one more than S10 because of Map_5.
            /// </summary>
            public static string S11_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Intro_1", true, 0, true, false, null, null);
				}
			}
            public static string S11_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string S11_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string S11_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Lose_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// The S11 Map run has five entries, so the key for S11_Map_5 exists here while S10 has
            /// no Map_5.
            /// </summary>
            public static string S11_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string S11_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string S11_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string S11_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Map_4", true, 0, true, false, null, null);
				}
			}
            public static string S11_Map_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Map_5", true, 0, true, false, null, null);
				}
			}
            public static string S11_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string S11_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string S11_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string S11_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string S11_Start_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Start_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S11_Win_1 to S11_Win_5 end the S11 group and are followed by S12.
            /// </summary>
            public static string S11_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string S11_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string S11_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Win_3", true, 0, true, false, null, null);
				}
			}
            public static string S11_Win_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Win_4", true, 0, true, false, null, null);
				}
			}
            public static string S11_Win_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S11_Win_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S12 is the largest group before S2, with 21 properties: Intro_1, Lose_1 to 5, Map_1
            /// to 6, Start_1 to 4 and Win_1 to 5. Its Lose and Map runs are the longest in this
            /// class.
            /// </summary>
            public static string S12_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Intro_1", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// Five Lose entries appear only in S12. S2 and S4 have four, and every other group
            /// that has a Lose part has three.
            /// </summary>
            public static string S12_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string S12_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string S12_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Lose_3", true, 0, true, false, null, null);
				}
			}
            public static string S12_Lose_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Lose_4", true, 0, true, false, null, null);
				}
			}
            public static string S12_Lose_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Lose_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S12 is the only group with a sixth Map entry.
            /// </summary>
            public static string S12_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string S12_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string S12_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string S12_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Map_4", true, 0, true, false, null, null);
				}
			}
            public static string S12_Map_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Map_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S12_Map_6 is the highest Map number in the class. Its key follows the same
            /// "Missions_Dialog/" plus name pattern as every other property.
            /// </summary>
            public static string S12_Map_6
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Map_6", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S12 has just four Start entries, the fewest among the S groups here.
            /// </summary>
            public static string S12_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string S12_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string S12_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string S12_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string S12_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string S12_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string S12_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Win_3", true, 0, true, false, null, null);
				}
			}
            public static string S12_Win_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Win_4", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S12_Win_5 closes S12. The next group is S1, because "S1_" sorts after every "S1"
            /// followed by a digit.
            /// </summary>
            public static string S12_Win_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S12_Win_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// From S1 onward the groups run S1, S2, S3, S4, since each prefix now has a single
            /// digit followed by '_' and compares digit to digit. S1 holds Intro_1, Lose_1 to 3,
            /// Map_1 to 5, Start_1 to 5 and Win_1 to 5, which is 19 properties.
            /// </summary>
            public static string S1_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Intro_1", true, 0, true, false, null, null);
				}
			}
            public static string S1_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string S1_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string S1_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Lose_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// The S1 Map run has five entries, matching S11, S2, S3 and S4.
            /// </summary>
            public static string S1_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string S1_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string S1_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string S1_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Map_4", true, 0, true, false, null, null);
				}
			}
            public static string S1_Map_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Map_5", true, 0, true, false, null, null);
				}
			}
            public static string S1_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string S1_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string S1_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string S1_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string S1_Start_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Start_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S1_Win_1 to S1_Win_5 end the S1 group.
            /// </summary>
            public static string S1_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string S1_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string S1_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Win_3", true, 0, true, false, null, null);
				}
			}
            public static string S1_Win_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Win_4", true, 0, true, false, null, null);
				}
			}
            public static string S1_Win_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S1_Win_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S2 is the largest group in the class, with 22 properties: Intro_1, Lose_1 to 4,
            /// Map_1 to 5, Start_1 to 7 and Win_1 to 5.
            /// </summary>
            public static string S2_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Intro_1", true, 0, true, false, null, null);
				}
			}
            public static string S2_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string S2_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string S2_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Lose_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S2_Lose_4 makes S2 one of the two groups, with S4, that have exactly four Lose
            /// entries.
            /// </summary>
            public static string S2_Lose_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Lose_4", true, 0, true, false, null, null);
				}
			}
            public static string S2_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string S2_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string S2_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string S2_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Map_4", true, 0, true, false, null, null);
				}
			}
            public static string S2_Map_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Map_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S2 has seven Start entries, the longest Start run in this class.
            /// </summary>
            public static string S2_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string S2_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string S2_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string S2_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string S2_Start_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Start_5", true, 0, true, false, null, null);
				}
			}
            public static string S2_Start_6
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Start_6", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S2_Start_7 is the highest Start number anywhere here. A new S2 Start line would take
            /// the next number and a key ending "S2_Start_8".
            /// </summary>
            public static string S2_Start_7
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Start_7", true, 0, true, false, null, null);
				}
			}
            public static string S2_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string S2_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string S2_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Win_3", true, 0, true, false, null, null);
				}
			}
            public static string S2_Win_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Win_4", true, 0, true, false, null, null);
				}
			}
            public static string S2_Win_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S2_Win_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S3 holds Intro_1, Lose_1 to 3, Map_1 to 5, Start_1 to 5 and Win_1 to 3, which is 17
            /// properties.
            /// </summary>
            public static string S3_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Intro_1", true, 0, true, false, null, null);
				}
			}
            public static string S3_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string S3_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string S3_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Lose_3", true, 0, true, false, null, null);
				}
			}
            public static string S3_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string S3_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string S3_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string S3_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Map_4", true, 0, true, false, null, null);
				}
			}
            public static string S3_Map_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Map_5", true, 0, true, false, null, null);
				}
			}
            public static string S3_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string S3_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string S3_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string S3_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string S3_Start_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Start_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S3 is the only S group whose Win run stops at 3, the same as the R groups.
            /// </summary>
            public static string S3_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Win_1", true, 0, true, false, null, null);
				}
			}
            public static string S3_Win_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Win_2", true, 0, true, false, null, null);
				}
			}
            public static string S3_Win_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S3_Win_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S4 also has 17 properties, laid out differently from S3: Intro_1, Lose_1 to 4, Map_1
            /// to 5, Start_1 to 5 and only Win_1 to 2.
            /// </summary>
            public static string S4_Intro_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Intro_1", true, 0, true, false, null, null);
				}
			}
            public static string S4_Lose_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Lose_1", true, 0, true, false, null, null);
				}
			}
            public static string S4_Lose_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Lose_2", true, 0, true, false, null, null);
				}
			}
            public static string S4_Lose_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Lose_3", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S4_Lose_4 gives S4 one more Lose entry than S3.
            /// </summary>
            public static string S4_Lose_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Lose_4", true, 0, true, false, null, null);
				}
			}
            public static string S4_Map_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Map_1", true, 0, true, false, null, null);
				}
			}
            public static string S4_Map_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Map_2", true, 0, true, false, null, null);
				}
			}
            public static string S4_Map_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Map_3", true, 0, true, false, null, null);
				}
			}
            public static string S4_Map_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Map_4", true, 0, true, false, null, null);
				}
			}
            public static string S4_Map_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Map_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S4_Start_1 to S4_Start_5 sit between the Map and Win entries, in keeping with the
            /// alphabetical part order used in every group.
            /// </summary>
            public static string S4_Start_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Start_1", true, 0, true, false, null, null);
				}
			}
            public static string S4_Start_2
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Start_2", true, 0, true, false, null, null);
				}
			}
            public static string S4_Start_3
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Start_3", true, 0, true, false, null, null);
				}
			}
            public static string S4_Start_4
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Start_4", true, 0, true, false, null, null);
				}
			}
            public static string S4_Start_5
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Start_5", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S4 has the shortest Win run in the class, with two entries.
            /// </summary>
            public static string S4_Win_1
			{
				get
				{
                    return ScriptLocalization.Get("Missions_Dialog/S4_Win_1", true, 0, true, false, null, null);
				}
			}
            /// <summary>
            /// S4_Win_2 is the last property. A new S4 Win line would go after it with the key
            /// "Missions_Dialog/S4_Win_3".
            /// </summary>
            public static string S4_Win_2
			{
				get
				{
                    // Like every getter in this class, this one neither checks nor catches
                    // anything. Whatever Get returns, or any exception it throws, reaches the
                    // caller directly.
                    return ScriptLocalization.Get("Missions_Dialog/S4_Win_2", true, 0, true, false, null, null);
				}
			}
		}
	}
}
