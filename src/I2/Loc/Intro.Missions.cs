/*
 * Exposes localized text as static string properties, grouped under the nested Intro and Missions
 * classes of ScriptLocalization. Each getter passes a fixed key of the form "Category/Name" to Get
 * and returns whatever Get gives back, so callers write ScriptLocalization.Missions.C1_Name
 * instead of repeating a raw key string. No state is kept between reads, so every access repeats
 * the lookup and reflects what Get resolves at that moment. All three classes are partial, so
 * other parts can add members; a property name declared twice across parts in the same class fails
 * to compile.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Intro
        {
            /// <summary>
            /// Reading ScriptLocalization.Intro.Intro_Hub_1_Dia_1 calls Get with
            /// "Intro/Intro_Hub_1_Dia_1". The part before the slash repeats the nested class name
            /// and the part after repeats the property name, and every property in both classes
            /// follows that pattern.
            /// </summary>
            public static string Intro_Hub_1_Dia_1
            {
                // The getter body runs on every read and stores nothing in a field. Two reads of
                // this property therefore make two calls to Get, and they can return different
                // strings if Get's answer for the key changes in between.
                get
                {
                    // The key is a string literal that is independent of the property name.
                    // Renaming the property leaves the lookup unchanged. Editing the literal
                    // changes which term is read, and no compile-time check ties the two together.
                    return Get("Intro/Intro_Hub_1_Dia_1");
                }
            }

            /// <summary>
            /// Members are ordered by ordinal comparison of their keys, not by numeric value, so
            /// Dia_10 through Dia_19 come before Dia_2. The order has no effect on behaviour; it
            /// only decides where a new entry belongs.
            /// </summary>
            public static string Intro_Hub_1_Dia_10
            {
                get
                {
                    // Nothing here maps the number 10 to this property. The suffix is plain text
                    // inside the key, so a caller must name this property directly. Building
                    // "Intro/Intro_Hub_1_Dia_" + 10 by hand passes the identical string to Get.
                    return Get("Intro/Intro_Hub_1_Dia_10");
                }
            }

            public static string Intro_Hub_1_Dia_11
            {
                get
                {
                    // The property has only a getter, so assigning to it does not compile.
                    // Changing the text shown for this term means changing what Get resolves for
                    // "Intro/Intro_Hub_1_Dia_12", not editing this class.
                    return Get("Intro/Intro_Hub_1_Dia_11");
                }
            }

            public static string Intro_Hub_1_Dia_12
            {
                get
                {
                    // Both nested classes are static, so callers reach this as
                    // ScriptLocalization.Intro.Intro_Hub_1_Dia_12 without any instance. The nested
                    // class name appears in that access path, but at run time only the literal
                    // passed to Get decides the lookup.
                    return Get("Intro/Intro_Hub_1_Dia_12");
                }
            }

            public static string Intro_Hub_1_Dia_13
            {
                get
                {
                    // The getter does no null or empty check. Whatever Get returns for this key,
                    // including null or an empty string, reaches the caller unchanged.
                    return Get("Intro/Intro_Hub_1_Dia_13");
                }
            }

            public static string Intro_Hub_1_Dia_14
            {
                get
                {
                    // No try or catch surrounds the call, so any exception Get throws for this key
                    // propagates straight to whoever read the property.
                    return Get("Intro/Intro_Hub_1_Dia_14");
                }
            }

            public static string Intro_Hub_1_Dia_15
            {
                get
                {
                    // A caller that needs one stable string for a whole dialogue line should read
                    // this property once into a local, because each further read repeats the
                    // lookup and may return different text.
                    return Get("Intro/Intro_Hub_1_Dia_15");
                }
            }

            public static string Intro_Hub_1_Dia_16
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_16");
                }
            }

            public static string Intro_Hub_1_Dia_17
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_17");
                }
            }

            public static string Intro_Hub_1_Dia_18
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_18");
                }
            }

            public static string Intro_Hub_1_Dia_19
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_19");
                }
            }

            /// <summary>
            /// Dia_2 follows Dia_19 because ordinal order compares "Dia_19" and "Dia_2" at the
            /// character after the underscore, and '1' sorts before '2'. The trailing '9' of Dia_19
            /// never takes part in the comparison.
            /// </summary>
            public static string Intro_Hub_1_Dia_2
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_2");
                }
            }

            public static string Intro_Hub_1_Dia_3
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_3");
                }
            }

            public static string Intro_Hub_1_Dia_4
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_4");
                }
            }

            public static string Intro_Hub_1_Dia_5
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_5");
                }
            }

            public static string Intro_Hub_1_Dia_6
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_6");
                }
            }

            public static string Intro_Hub_1_Dia_7
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_7");
                }
            }

            public static string Intro_Hub_1_Dia_8
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_8");
                }
            }

            /// <summary>
            /// Dia_9 closes the Hub_1 block, which covers Dia_1 through Dia_19 with no gaps. Each
            /// of the nineteen properties passes its own distinct key.
            /// </summary>
            public static string Intro_Hub_1_Dia_9
            {
                get
                {
                    return Get("Intro/Intro_Hub_1_Dia_9");
                }
            }

            /// <summary>
            /// Hub_2 keys differ from the Hub_1 keys only in the digit after "Hub_", so
            /// "Intro/Intro_Hub_2_Dia_1" and "Intro/Intro_Hub_1_Dia_1" are separate terms. Hub_2
            /// runs from Dia_1 to Dia_5, and since no suffix has two digits, ordinal and numeric
            /// order agree here.
            /// </summary>
            public static string Intro_Hub_2_Dia_1
            {
                get
                {
                    return Get("Intro/Intro_Hub_2_Dia_1");
                }
            }

            public static string Intro_Hub_2_Dia_2
            {
                get
                {
                    return Get("Intro/Intro_Hub_2_Dia_2");
                }
            }

            public static string Intro_Hub_2_Dia_3
            {
                get
                {
                    return Get("Intro/Intro_Hub_2_Dia_3");
                }
            }

            public static string Intro_Hub_2_Dia_4
            {
                get
                {
                    return Get("Intro/Intro_Hub_2_Dia_4");
                }
            }

            public static string Intro_Hub_2_Dia_5
            {
                get
                {
                    return Get("Intro/Intro_Hub_2_Dia_5");
                }
            }

            /// <summary>
            /// The Hub_3 block runs from Dia_1 to Dia_7. As with Hub_2, single-digit suffixes mean
            /// the declaration order matches counting order.
            /// </summary>
            public static string Intro_Hub_3_Dia_1
            {
                get
                {
                    return Get("Intro/Intro_Hub_3_Dia_1");
                }
            }

            public static string Intro_Hub_3_Dia_2
            {
                get
                {
                    return Get("Intro/Intro_Hub_3_Dia_2");
                }
            }

            public static string Intro_Hub_3_Dia_3
            {
                get
                {
                    return Get("Intro/Intro_Hub_3_Dia_3");
                }
            }

            public static string Intro_Hub_3_Dia_4
            {
                get
                {
                    return Get("Intro/Intro_Hub_3_Dia_4");
                }
            }

            public static string Intro_Hub_3_Dia_5
            {
                get
                {
                    return Get("Intro/Intro_Hub_3_Dia_5");
                }
            }

            public static string Intro_Hub_3_Dia_6
            {
                get
                {
                    return Get("Intro/Intro_Hub_3_Dia_6");
                }
            }

            public static string Intro_Hub_3_Dia_7
            {
                get
                {
                    return Get("Intro/Intro_Hub_3_Dia_7");
                }
            }

            /// <summary>
            /// The Main_Goal_1 block comes after the numbered hubs because the digits '1' to '3'
            /// sort before 'M' in ordinal comparison. The key still begins with "Intro/Intro_Hub_",
            /// so any prefix-based grouping by a caller would place these terms beside the numbered
            /// hubs.
            /// </summary>
            public static string Intro_Hub_Main_Goal_1_Dia_1
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_1");
                }
            }

            /// <summary>
            /// Dia_10 is second in a block of ten that runs from Dia_1 to Dia_10, for the same
            /// ordinal reason as the Hub_1 block. Dia_2 through Dia_9 follow it.
            /// </summary>
            public static string Intro_Hub_Main_Goal_1_Dia_10
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_10");
                }
            }

            public static string Intro_Hub_Main_Goal_1_Dia_2
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_2");
                }
            }

            public static string Intro_Hub_Main_Goal_1_Dia_3
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_3");
                }
            }

            public static string Intro_Hub_Main_Goal_1_Dia_4
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_4");
                }
            }

            public static string Intro_Hub_Main_Goal_1_Dia_5
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_5");
                }
            }

            public static string Intro_Hub_Main_Goal_1_Dia_6
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_6");
                }
            }

            public static string Intro_Hub_Main_Goal_1_Dia_7
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_7");
                }
            }

            public static string Intro_Hub_Main_Goal_1_Dia_8
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_8");
                }
            }

            public static string Intro_Hub_Main_Goal_1_Dia_9
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_1_Dia_9");
                }
            }

            /// <summary>
            /// The Main_Goal_2 block holds four terms, Dia_1 through Dia_4. The keys differ from
            /// Main_Goal_1 only in the goal digit.
            /// </summary>
            public static string Intro_Hub_Main_Goal_2_Dia_1
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_2_Dia_1");
                }
            }

            public static string Intro_Hub_Main_Goal_2_Dia_2
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_2_Dia_2");
                }
            }

            public static string Intro_Hub_Main_Goal_2_Dia_3
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_2_Dia_3");
                }
            }

            public static string Intro_Hub_Main_Goal_2_Dia_4
            {
                get
                {
                    return Get("Intro/Intro_Hub_Main_Goal_2_Dia_4");
                }
            }

            /// <summary>
            /// Leave_Warp_Loc runs from 1 to 3, and each number is a separate key. A caller picking
            /// one by number must choose among the three properties itself.
            /// </summary>
            public static string Intro_Leave_Warp_Loc_1
            {
                get
                {
                    return Get("Intro/Intro_Leave_Warp_Loc_1");
                }
            }

            public static string Intro_Leave_Warp_Loc_2
            {
                get
                {
                    return Get("Intro/Intro_Leave_Warp_Loc_2");
                }
            }

            public static string Intro_Leave_Warp_Loc_3
            {
                get
                {
                    return Get("Intro/Intro_Leave_Warp_Loc_3");
                }
            }

            public static string Intro_Time_Passing_2
            {
                get
                {
                    return Get("Intro/Intro_Time_Passing_2");
                }
            }

            /// <summary>
            /// These three terms share one prefix and differ only in their final digit. Their keys
            /// sort after "Intro_Time_Passing_2" because 'W' follows 'T'.
            /// </summary>
            public static string Intro_Warhammer_Intro_1
            {
                get
                {
                    return Get("Intro/Intro_Warhammer_Intro_1");
                }
            }

            public static string Intro_Warhammer_Intro_2
            {
                get
                {
                    return Get("Intro/Intro_Warhammer_Intro_2");
                }
            }

            public static string Intro_Warhammer_Intro_3
            {
                get
                {
                    return Get("Intro/Intro_Warhammer_Intro_3");
                }
            }

            /// <summary>
            /// War_Error_1 lives under "Intro/" even though its name does not start with Intro_.
            /// The category part of every key comes from the containing class, not from the term's
            /// own name.
            /// </summary>
            public static string War_Error_1
            {
                get
                {
                    return Get("Intro/War_Error_1");
                }
            }

            /// <summary>
            /// War_Error_10 comes right after War_Error_1 in ordinal order. The War_Error block
            /// covers 1 through 18, so the terms numbered 10 through 18 all sit before War_Error_2.
            /// </summary>
            public static string War_Error_10
            {
                get
                {
                    return Get("Intro/War_Error_10");
                }
            }

            public static string War_Error_11
            {
                get
                {
                    return Get("Intro/War_Error_11");
                }
            }

            public static string War_Error_12
            {
                get
                {
                    return Get("Intro/War_Error_12");
                }
            }

            public static string War_Error_13
            {
                get
                {
                    return Get("Intro/War_Error_13");
                }
            }

            public static string War_Error_14
            {
                get
                {
                    return Get("Intro/War_Error_14");
                }
            }

            public static string War_Error_15
            {
                get
                {
                    return Get("Intro/War_Error_15");
                }
            }

            public static string War_Error_16
            {
                get
                {
                    return Get("Intro/War_Error_16");
                }
            }

            public static string War_Error_17
            {
                get
                {
                    return Get("Intro/War_Error_17");
                }
            }

            public static string War_Error_18
            {
                get
                {
                    return Get("Intro/War_Error_18");
                }
            }

            /// <summary>
            /// War_Error_2 follows War_Error_18 because '1' sorts before '2' at the first digit.
            /// From here, War_Error_3 through War_Error_9 follow in plain numeric order.
            /// </summary>
            public static string War_Error_2
            {
                get
                {
                    return Get("Intro/War_Error_2");
                }
            }

            public static string War_Error_3
            {
                get
                {
                    return Get("Intro/War_Error_3");
                }
            }

            public static string War_Error_4
            {
                get
                {
                    return Get("Intro/War_Error_4");
                }
            }

            public static string War_Error_5
            {
                get
                {
                    return Get("Intro/War_Error_5");
                }
            }

            public static string War_Error_6
            {
                get
                {
                    return Get("Intro/War_Error_6");
                }
            }

            public static string War_Error_7
            {
                get
                {
                    return Get("Intro/War_Error_7");
                }
            }

            public static string War_Error_8
            {
                get
                {
                    return Get("Intro/War_Error_8");
                }
            }

            public static string War_Error_9
            {
                get
                {
                    return Get("Intro/War_Error_9");
                }
            }

            /// <summary>
            /// War_Message runs from 1 to 3. These keys sort after every War_Error key because 'M'
            /// follows 'E'.
            /// </summary>
            public static string War_Message_1
            {
                get
                {
                    return Get("Intro/War_Message_1");
                }
            }

            public static string War_Message_2
            {
                get
                {
                    return Get("Intro/War_Message_2");
                }
            }

            public static string War_Message_3
            {
                get
                {
                    return Get("Intro/War_Message_3");
                }
            }
        }

        public static partial class Missions
        {
            /// <summary>
            /// Properties in Missions pass keys that begin with "Missions/". Moving a property into
            /// the Intro class without editing its literal would keep this prefix, so the lookup
            /// would not follow the move.
            /// </summary>
            public static string Battle_Objective_Go_To_Position
            {
                get
                {
                    return Get("Missions/Battle_Objective_Go_To_Position");
                }
            }

            /// <summary>
            /// This term and the plain Go_To_Position term are separate keys. Nothing here decides
            /// which one applies, so that choice falls to whoever reads the property.
            /// </summary>
            public static string Battle_Objective_Go_To_Position_All_Units
            {
                get
                {
                    return Get("Missions/Battle_Objective_Go_To_Position_All_Units");
                }
            }

            /// <summary>
            /// The Target variant is a third distinct key for the go-to-position objective. All
            /// three variants return independently resolved strings.
            /// </summary>
            public static string Battle_Objective_Go_To_Position_Target
            {
                get
                {
                    return Get("Missions/Battle_Objective_Go_To_Position_Target");
                }
            }

            /// <summary>
            /// Kill_All is a shared objective term with no mission identifier in its key, so every
            /// mission that reads it gets the same resolved text.
            /// </summary>
            public static string Battle_Objective_Kill_All
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_All");
                }
            }

            public static string Battle_Objective_Kill_Ctan
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Ctan");
                }
            }

            public static string Battle_Objective_Kill_Destroy_Targets
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Destroy_Targets");
                }
            }

            /// <summary>
            /// Kill_Lord and the six name-suffixed variants below are all separate keys. Choosing
            /// between the generic term and a named one happens outside this class.
            /// </summary>
            public static string Battle_Objective_Kill_Lord
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Lord");
                }
            }

            /// <summary>
            /// The six named Kill_Lord variants, from Agrolekh to Ubjao, are listed in ordinal
            /// order of their suffix. Each is reached only through its own property.
            /// </summary>
            public static string Battle_Objective_Kill_Lord_Agrolekh
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Lord_Agrolekh");
                }
            }

            public static string Battle_Objective_Kill_Lord_Ekropis
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Lord_Ekropis");
                }
            }

            public static string Battle_Objective_Kill_Lord_Mhelob
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Lord_Mhelob");
                }
            }

            public static string Battle_Objective_Kill_Lord_Neftusk
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Lord_Neftusk");
                }
            }

            public static string Battle_Objective_Kill_Lord_Szaregon
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Lord_Szaregon");
                }
            }

            public static string Battle_Objective_Kill_Lord_Ubjao
            {
                get
                {
                    return Get("Missions/Battle_Objective_Kill_Lord_Ubjao");
                }
            }

            /// <summary>
            /// Get receives only the key and no arguments. If the text for this term needs counts
            /// or names filled in, that has to be done on the returned string.
            /// </summary>
            public static string Battle_Objective_Remaining
            {
                get
                {
                    return Get("Missions/Battle_Objective_Remaining");
                }
            }

            /// <summary>
            /// Battle_Objective_Scan_Destory_Target and Battle_Objective_Scan_Destroy are two
            /// distinct keys. Each property passes a literal that matches its own name character
            /// for character, so a caller must use the spelling as declared to reach the intended
            /// term.
            /// </summary>
            public static string Battle_Objective_Scan_Destory_Target
            {
                get
                {
                    return Get("Missions/Battle_Objective_Scan_Destory_Target");
                }
            }

            public static string Battle_Objective_Scan_Destroy
            {
                get
                {
                    return Get("Missions/Battle_Objective_Scan_Destroy");
                }
            }

            /// <summary>
            /// Survive is a single shared objective term. Its key carries no duration or count, so
            /// any such detail has to come from the resolved text or the caller.
            /// </summary>
            public static string Battle_Objective_Survive
            {
                get
                {
                    return Get("Missions/Battle_Objective_Survive");
                }
            }

            /// <summary>
            /// Battle_Objective_Target closes the shared Battle_Objective terms. These are the only
            /// Missions keys whose names carry no C, K or R prefix.
            /// </summary>
            public static string Battle_Objective_Target
            {
                get
                {
                    return Get("Missions/Battle_Objective_Target");
                }
            }

            /// <summary>
            /// Each C group exposes six terms: Description, Fail, FailBattle, Name, Objective_1 and
            /// Success, listed in ordinal order. C1 through C5 all share this shape.
            /// </summary>
            public static string C1_Description
            {
                get
                {
                    return Get("Missions/C1_Description");
                }
            }

            public static string C1_Fail
            {
                get
                {
                    return Get("Missions/C1_Fail");
                }
            }

            /// <summary>
            /// FailBattle and Fail use different keys, "Missions/C1_FailBattle" and
            /// "Missions/C1_Fail", so they resolve independently. Only the C groups declare a
            /// FailBattle term.
            /// </summary>
            public static string C1_FailBattle
            {
                get
                {
                    return Get("Missions/C1_FailBattle");
                }
            }

            public static string C1_Name
            {
                get
                {
                    return Get("Missions/C1_Name");
                }
            }

            /// <summary>
            /// Objective_1 is the only numbered objective in each mission group. Its key ends in
            /// "_Objective_1" and is read exactly as written.
            /// </summary>
            public static string C1_Objective_1
            {
                get
                {
                    return Get("Missions/C1_Objective_1");
                }
            }

            public static string C1_Success
            {
                get
                {
                    return Get("Missions/C1_Success");
                }
            }

            /// <summary>
            /// C2 mirrors C1. Building "Missions/C" + 2 + "_Name" by hand yields
            /// "Missions/C2_Name", the same string that C2_Name passes to Get.
            /// </summary>
            public static string C2_Description
            {
                get
                {
                    return Get("Missions/C2_Description");
                }
            }

            public static string C2_Fail
            {
                get
                {
                    return Get("Missions/C2_Fail");
                }
            }

            public static string C2_FailBattle
            {
                get
                {
                    return Get("Missions/C2_FailBattle");
                }
            }

            public static string C2_Name
            {
                get
                {
                    return Get("Missions/C2_Name");
                }
            }

            public static string C2_Objective_1
            {
                get
                {
                    return Get("Missions/C2_Objective_1");
                }
            }

            public static string C2_Success
            {
                get
                {
                    return Get("Missions/C2_Success");
                }
            }

            public static string C3_Description
            {
                get
                {
                    return Get("Missions/C3_Description");
                }
            }

            public static string C3_Fail
            {
                get
                {
                    return Get("Missions/C3_Fail");
                }
            }

            public static string C3_FailBattle
            {
                get
                {
                    return Get("Missions/C3_FailBattle");
                }
            }

            public static string C3_Name
            {
                get
                {
                    return Get("Missions/C3_Name");
                }
            }

            public static string C3_Objective_1
            {
                get
                {
                    return Get("Missions/C3_Objective_1");
                }
            }

            public static string C3_Success
            {
                get
                {
                    return Get("Missions/C3_Success");
                }
            }

            /// <summary>
            /// C4 follows the same six-term shape, and each of its keys embeds "C4_" after the
            /// "Missions/" prefix.
            /// </summary>
            public static string C4_Description
            {
                get
                {
                    return Get("Missions/C4_Description");
                }
            }

            public static string C4_Fail
            {
                get
                {
                    return Get("Missions/C4_Fail");
                }
            }

            public static string C4_FailBattle
            {
                get
                {
                    return Get("Missions/C4_FailBattle");
                }
            }

            public static string C4_Name
            {
                get
                {
                    return Get("Missions/C4_Name");
                }
            }

            public static string C4_Objective_1
            {
                get
                {
                    return Get("Missions/C4_Objective_1");
                }
            }

            public static string C4_Success
            {
                get
                {
                    return Get("Missions/C4_Success");
                }
            }

            /// <summary>
            /// C5 is the last C group. Its keys sort before every K key because 'C' precedes 'K'.
            /// </summary>
            public static string C5_Description
            {
                get
                {
                    return Get("Missions/C5_Description");
                }
            }

            public static string C5_Fail
            {
                get
                {
                    return Get("Missions/C5_Fail");
                }
            }

            public static string C5_FailBattle
            {
                get
                {
                    return Get("Missions/C5_FailBattle");
                }
            }

            public static string C5_Name
            {
                get
                {
                    return Get("Missions/C5_Name");
                }
            }

            public static string C5_Objective_1
            {
                get
                {
                    return Get("Missions/C5_Objective_1");
                }
            }

            public static string C5_Success
            {
                get
                {
                    return Get("Missions/C5_Success");
                }
            }

            /// <summary>
            /// K10 comes before K1 because ordinal order compares "K10_" with "K1_" at the third
            /// character, where '0' sorts before '_'. Each K group has five terms and no
            /// FailBattle.
            /// </summary>
            public static string K10_Description
            {
                get
                {
                    return Get("Missions/K10_Description");
                }
            }

            public static string K10_Fail
            {
                get
                {
                    return Get("Missions/K10_Fail");
                }
            }

            public static string K10_Name
            {
                get
                {
                    return Get("Missions/K10_Name");
                }
            }

            public static string K10_Objective_1
            {
                get
                {
                    return Get("Missions/K10_Objective_1");
                }
            }

            public static string K10_Success
            {
                get
                {
                    return Get("Missions/K10_Success");
                }
            }

            /// <summary>
            /// K11 sorts after K10 and before K1 for the same reason: its '1' precedes '_'.
            /// </summary>
            public static string K11_Description
            {
                get
                {
                    return Get("Missions/K11_Description");
                }
            }

            public static string K11_Fail
            {
                get
                {
                    return Get("Missions/K11_Fail");
                }
            }

            public static string K11_Name
            {
                get
                {
                    return Get("Missions/K11_Name");
                }
            }

            public static string K11_Objective_1
            {
                get
                {
                    return Get("Missions/K11_Objective_1");
                }
            }

            public static string K11_Success
            {
                get
                {
                    return Get("Missions/K11_Success");
                }
            }

            /// <summary>
            /// K1_Description follows K11_Success, since every "K1_" key sorts after the "K10_" and
            /// "K11_" keys.
            /// </summary>
            public static string K1_Description
            {
                get
                {
                    return Get("Missions/K1_Description");
                }
            }

            public static string K1_Fail
            {
                get
                {
                    return Get("Missions/K1_Fail");
                }
            }

            public static string K1_Name
            {
                get
                {
                    return Get("Missions/K1_Name");
                }
            }

            public static string K1_Objective_1
            {
                get
                {
                    return Get("Missions/K1_Objective_1");
                }
            }

            public static string K1_Success
            {
                get
                {
                    return Get("Missions/K1_Success");
                }
            }

            /// <summary>
            /// K2 through K9 repeat the five-term K shape. Adding a term to one K group does not
            /// add it to the others, because each key is a separate literal.
            /// </summary>
            public static string K2_Description
            {
                get
                {
                    return Get("Missions/K2_Description");
                }
            }

            public static string K2_Fail
            {
                get
                {
                    return Get("Missions/K2_Fail");
                }
            }

            public static string K2_Name
            {
                get
                {
                    return Get("Missions/K2_Name");
                }
            }

            public static string K2_Objective_1
            {
                get
                {
                    return Get("Missions/K2_Objective_1");
                }
            }

            public static string K2_Success
            {
                get
                {
                    return Get("Missions/K2_Success");
                }
            }

            public static string K3_Description
            {
                get
                {
                    return Get("Missions/K3_Description");
                }
            }

            public static string K3_Fail
            {
                get
                {
                    return Get("Missions/K3_Fail");
                }
            }

            public static string K3_Name
            {
                get
                {
                    return Get("Missions/K3_Name");
                }
            }

            public static string K3_Objective_1
            {
                get
                {
                    return Get("Missions/K3_Objective_1");
                }
            }

            public static string K3_Success
            {
                get
                {
                    return Get("Missions/K3_Success");
                }
            }

            public static string K4_Description
            {
                get
                {
                    return Get("Missions/K4_Description");
                }
            }

            public static string K4_Fail
            {
                get
                {
                    return Get("Missions/K4_Fail");
                }
            }

            public static string K4_Name
            {
                get
                {
                    return Get("Missions/K4_Name");
                }
            }

            public static string K4_Objective_1
            {
                get
                {
                    return Get("Missions/K4_Objective_1");
                }
            }

            public static string K4_Success
            {
                get
                {
                    return Get("Missions/K4_Success");
                }
            }

            public static string K5_Description
            {
                get
                {
                    return Get("Missions/K5_Description");
                }
            }

            public static string K5_Fail
            {
                get
                {
                    return Get("Missions/K5_Fail");
                }
            }

            public static string K5_Name
            {
                get
                {
                    return Get("Missions/K5_Name");
                }
            }

            public static string K5_Objective_1
            {
                get
                {
                    return Get("Missions/K5_Objective_1");
                }
            }

            public static string K5_Success
            {
                get
                {
                    return Get("Missions/K5_Success");
                }
            }

            public static string K6_Description
            {
                get
                {
                    return Get("Missions/K6_Description");
                }
            }

            public static string K6_Fail
            {
                get
                {
                    return Get("Missions/K6_Fail");
                }
            }

            public static string K6_Name
            {
                get
                {
                    return Get("Missions/K6_Name");
                }
            }

            public static string K6_Objective_1
            {
                get
                {
                    return Get("Missions/K6_Objective_1");
                }
            }

            public static string K6_Success
            {
                get
                {
                    return Get("Missions/K6_Success");
                }
            }

            public static string K7_Description
            {
                get
                {
                    return Get("Missions/K7_Description");
                }
            }

            public static string K7_Fail
            {
                get
                {
                    return Get("Missions/K7_Fail");
                }
            }

            public static string K7_Name
            {
                get
                {
                    return Get("Missions/K7_Name");
                }
            }

            public static string K7_Objective_1
            {
                get
                {
                    return Get("Missions/K7_Objective_1");
                }
            }

            public static string K7_Success
            {
                get
                {
                    return Get("Missions/K7_Success");
                }
            }

            public static string K8_Description
            {
                get
                {
                    return Get("Missions/K8_Description");
                }
            }

            public static string K8_Fail
            {
                get
                {
                    return Get("Missions/K8_Fail");
                }
            }

            public static string K8_Name
            {
                get
                {
                    return Get("Missions/K8_Name");
                }
            }

            public static string K8_Objective_1
            {
                get
                {
                    return Get("Missions/K8_Objective_1");
                }
            }

            public static string K8_Success
            {
                get
                {
                    return Get("Missions/K8_Success");
                }
            }

            /// <summary>
            /// K9 is the last K group. Its keys sort after K8's because '9' follows '8'.
            /// </summary>
            public static string K9_Description
            {
                get
                {
                    return Get("Missions/K9_Description");
                }
            }

            public static string K9_Fail
            {
                get
                {
                    return Get("Missions/K9_Fail");
                }
            }

            public static string K9_Name
            {
                get
                {
                    return Get("Missions/K9_Name");
                }
            }

            public static string K9_Objective_1
            {
                get
                {
                    return Get("Missions/K9_Objective_1");
                }
            }

            public static string K9_Success
            {
                get
                {
                    return Get("Missions/K9_Success");
                }
            }

            /// <summary>
            /// R1 uses the same five-term shape as the K groups. R keys sort after all K keys
            /// because 'R' follows 'K'.
            /// </summary>
            public static string R1_Description
            {
                get
                {
                    return Get("Missions/R1_Description");
                }
            }

            public static string R1_Fail
            {
                get
                {
                    return Get("Missions/R1_Fail");
                }
            }

            public static string R1_Name
            {
                get
                {
                    return Get("Missions/R1_Name");
                }
            }

            public static string R1_Objective_1
            {
                get
                {
                    return Get("Missions/R1_Objective_1");
                }
            }

            public static string R1_Success
            {
                get
                {
                    return Get("Missions/R1_Success");
                }
            }

            /// <summary>
            /// R2 mirrors R1, with "R2_" in place of "R1_" in each key.
            /// </summary>
            public static string R2_Description
            {
                get
                {
                    return Get("Missions/R2_Description");
                }
            }

            public static string R2_Fail
            {
                get
                {
                    return Get("Missions/R2_Fail");
                }
            }

            public static string R2_Name
            {
                get
                {
                    return Get("Missions/R2_Name");
                }
            }

            public static string R2_Objective_1
            {
                get
                {
                    return Get("Missions/R2_Objective_1");
                }
            }

            public static string R2_Success
            {
                get
                {
                    return Get("Missions/R2_Success");
                }
            }

            /// <summary>
            /// R3_Description is the last member, and its key "Missions/R3_Description" sorts after
            /// every R2 key because '3' follows '2'. Like every other property here, it returns
            /// Get's result without change.
            /// </summary>
            public static string R3_Description
            {
                get
                {
                    return Get("Missions/R3_Description");
                }
            }
        }
    }
}
