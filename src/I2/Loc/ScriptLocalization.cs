/*
 * Exposes localized strings as static properties grouped into nested classes, with each property
 * fetching one fixed term key through Get. Every getter passes a literal "Section/Name" key to
 * Get, which adds nothing of its own and hands the key and its default options to
 * LocalizationManager.GetTranslation, so each read of a property performs a fresh lookup. The
 * nested class name matches the part of the key before the slash, and the property name matches
 * the part after it. No state is held in these classes; a property's value is whatever
 * GetTranslation returns for that key and those arguments at the moment of the read.
 */
using I2.Loc;

namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// This is the single entry point for every property below. The properties supply only
        /// Term, so each of their lookups runs with FixForRTL true, maxLineLengthForRTL 0,
        /// ignoreRTLnumbers true, applyParameters false, no localParametersRoot and no
        /// overrideLanguage. A caller that needs other options, for example a specific language
        /// through overrideLanguage or applyParameters set to true, has to call Get directly with
        /// the same term string. Term is passed on untouched: nothing here trims, checks or
        /// rewrites it, so null or empty input reaches GetTranslation as is.
        /// </summary>
        public static string Get(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, UnityEngine.GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            // Arguments are forwarded by position in the order Get declares them. Reordering Get's
            // parameters without reordering this call would still compile wherever the types line
            // up, such as the adjacent bools ignoreRTLnumbers and applyParameters, and would
            // silently pass each value into the other slot.
            return LocalizationManager.GetTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot, overrideLanguage);
        }

        /// <summary>
        /// Holds the achievement texts: 24 Desc terms and 24 Name terms, numbered 1 to 24, all
        /// under the Achievements/ key prefix. The properties are listed in character-code order of
        /// their names rather than numeric order, which matters when checking whether a given
        /// number is present.
        /// </summary>
        public static class Achievements
        {
            /// <summary>
            /// Worked trace: reading ScriptLocalization.Achievements.Achievement_Desc_1 calls
            /// Get("Achievements/Achievement_Desc_1"). Get turns that into
            /// GetTranslation("Achievements/Achievement_Desc_1", true, 0, true, false, null, null),
            /// and whatever string comes back is the property's value.
            /// </summary>
            public static string Achievement_Desc_1
            {
                // Only a getter is declared, so assigning to the property does not compile. The
                // text can differ between reads only if GetTranslation returns something different
                // for the same key.
                get
                {
                    // The lookup key comes from this literal alone, not from the property name.
                    // Renaming the property leaves the key unchanged, while editing the literal
                    // changes which entry is requested without any compile error.
                    return Get("Achievements/Achievement_Desc_1");
                }
            }
            /// <summary>
            /// Under character-code order, the first digit after the underscore is compared first.
            /// That is why _10 through _19 sit between _1 and _2 rather than after _9.
            /// </summary>
            public static string Achievement_Desc_10
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_10");
                }
            }
            public static string Achievement_Desc_11
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_11");
                }
            }
            public static string Achievement_Desc_12
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_12");
                }
            }
            public static string Achievement_Desc_13
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_13");
                }
            }
            public static string Achievement_Desc_14
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_14");
                }
            }
            public static string Achievement_Desc_15
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_15");
                }
            }
            public static string Achievement_Desc_16
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_16");
                }
            }
            public static string Achievement_Desc_17
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_17");
                }
            }
            public static string Achievement_Desc_18
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_18");
                }
            }
            public static string Achievement_Desc_19
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_19");
                }
            }
            /// <summary>
            /// Desc_2 follows Desc_19 because '1' sorts before '2'. The same rule then places _20
            /// to _24 ahead of the single digits _3 to _9.
            /// </summary>
            public static string Achievement_Desc_2
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_2");
                }
            }
            /// <summary>
            /// Terms _20 to _24 are the last two-digit numbers in this group. After them the list
            /// returns to single digits _3 through _9, which completes the 24 Desc terms.
            /// </summary>
            public static string Achievement_Desc_20
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_20");
                }
            }
            public static string Achievement_Desc_21
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_21");
                }
            }
            public static string Achievement_Desc_22
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_22");
                }
            }
            public static string Achievement_Desc_23
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_23");
                }
            }
            public static string Achievement_Desc_24
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_24");
                }
            }
            public static string Achievement_Desc_3
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_3");
                }
            }
            public static string Achievement_Desc_4
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_4");
                }
            }
            public static string Achievement_Desc_5
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_5");
                }
            }
            public static string Achievement_Desc_6
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_6");
                }
            }
            public static string Achievement_Desc_7
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_7");
                }
            }
            public static string Achievement_Desc_8
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_8");
                }
            }
            public static string Achievement_Desc_9
            {
                get
                {
                    return Get("Achievements/Achievement_Desc_9");
                }
            }
            /// <summary>
            /// Name terms reuse the numbers 1 to 24 and the same ordering as the Desc terms.
            /// Nothing in this class ties Achievement_Name_n to Achievement_Desc_n, so a caller
            /// showing both must pick the matching number itself.
            /// </summary>
            public static string Achievement_Name_1
            {
                get
                {
                    return Get("Achievements/Achievement_Name_1");
                }
            }
            public static string Achievement_Name_10
            {
                get
                {
                    return Get("Achievements/Achievement_Name_10");
                }
            }
            public static string Achievement_Name_11
            {
                get
                {
                    return Get("Achievements/Achievement_Name_11");
                }
            }
            public static string Achievement_Name_12
            {
                get
                {
                    return Get("Achievements/Achievement_Name_12");
                }
            }
            public static string Achievement_Name_13
            {
                get
                {
                    return Get("Achievements/Achievement_Name_13");
                }
            }
            public static string Achievement_Name_14
            {
                get
                {
                    return Get("Achievements/Achievement_Name_14");
                }
            }
            public static string Achievement_Name_15
            {
                get
                {
                    return Get("Achievements/Achievement_Name_15");
                }
            }
            public static string Achievement_Name_16
            {
                get
                {
                    return Get("Achievements/Achievement_Name_16");
                }
            }
            public static string Achievement_Name_17
            {
                get
                {
                    return Get("Achievements/Achievement_Name_17");
                }
            }
            public static string Achievement_Name_18
            {
                get
                {
                    return Get("Achievements/Achievement_Name_18");
                }
            }
            public static string Achievement_Name_19
            {
                get
                {
                    return Get("Achievements/Achievement_Name_19");
                }
            }
            public static string Achievement_Name_2
            {
                get
                {
                    return Get("Achievements/Achievement_Name_2");
                }
            }
            public static string Achievement_Name_20
            {
                get
                {
                    return Get("Achievements/Achievement_Name_20");
                }
            }
            public static string Achievement_Name_21
            {
                get
                {
                    return Get("Achievements/Achievement_Name_21");
                }
            }
            public static string Achievement_Name_22
            {
                get
                {
                    return Get("Achievements/Achievement_Name_22");
                }
            }
            public static string Achievement_Name_23
            {
                get
                {
                    return Get("Achievements/Achievement_Name_23");
                }
            }
            public static string Achievement_Name_24
            {
                get
                {
                    return Get("Achievements/Achievement_Name_24");
                }
            }
            public static string Achievement_Name_3
            {
                get
                {
                    return Get("Achievements/Achievement_Name_3");
                }
            }
            public static string Achievement_Name_4
            {
                get
                {
                    return Get("Achievements/Achievement_Name_4");
                }
            }
            public static string Achievement_Name_5
            {
                get
                {
                    return Get("Achievements/Achievement_Name_5");
                }
            }
            public static string Achievement_Name_6
            {
                get
                {
                    return Get("Achievements/Achievement_Name_6");
                }
            }
            public static string Achievement_Name_7
            {
                get
                {
                    return Get("Achievements/Achievement_Name_7");
                }
            }
            public static string Achievement_Name_8
            {
                get
                {
                    return Get("Achievements/Achievement_Name_8");
                }
            }
            public static string Achievement_Name_9
            {
                get
                {
                    // This is the last Achievements term. Every property in this class builds its
                    // literal as "Achievements/" followed by its own property name, and a new
                    // entry has to keep that rule for the key to match the pattern.
                    return Get("Achievements/Achievement_Name_9");
                }
            }
        }
        /// <summary>
        /// Holds 65 terms under the Battle_Dialog/ prefix, named prefix_event_number. Prefixes do
        /// not share one set of events, and some event words are spelled differently from one
        /// prefix to another. Each literal should therefore be copied as written rather than
        /// assembled from parts.
        /// </summary>
        public static class Battle_Dialog
        {
            /// <summary>
            /// Kaste has five terms here: Hurt, KillTarget, MeleeAtk, MissTarget and RangedAtk,
            /// each numbered _1.
            /// </summary>
            public static string Kaste_Hurt_1
            {
                get
                {
                    return Get("Battle_Dialog/Kaste_Hurt_1");
                }
            }
            public static string Kaste_KillTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/Kaste_KillTarget_1");
                }
            }
            public static string Kaste_MeleeAtk_1
            {
                get
                {
                    return Get("Battle_Dialog/Kaste_MeleeAtk_1");
                }
            }
            public static string Kaste_MissTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/Kaste_MissTarget_1");
                }
            }
            public static string Kaste_RangedAtk_1
            {
                get
                {
                    return Get("Battle_Dialog/Kaste_RangedAtk_1");
                }
            }
            public static string Kata_Hurt_1
            {
                get
                {
                    return Get("Battle_Dialog/Kata_Hurt_1");
                }
            }
            public static string Kata_KillTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/Kata_KillTarget_1");
                }
            }
            /// <summary>
            /// Kata has the same five events as Kaste plus this Killed term, making six. Code that
            /// loops over prefixes cannot assume each prefix offers the same suffixes.
            /// </summary>
            public static string Kata_Killed_1
            {
                get
                {
                    return Get("Battle_Dialog/Kata_Killed_1");
                }
            }
            public static string Kata_MeleeAtk_1
            {
                get
                {
                    return Get("Battle_Dialog/Kata_MeleeAtk_1");
                }
            }
            public static string Kata_MissTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/Kata_MissTarget_1");
                }
            }
            public static string Kata_RangedAtk_1
            {
                get
                {
                    return Get("Battle_Dialog/Kata_RangedAtk_1");
                }
            }
            /// <summary>
            /// Servitor has Hurt, KillTarget, Killed, MeleeAtk and MissTarget, but no RangedAtk
            /// term, unlike the Kaste and Kata sets above.
            /// </summary>
            public static string Servitor_Hurt_1
            {
                get
                {
                    return Get("Battle_Dialog/Servitor_Hurt_1");
                }
            }
            public static string Servitor_KillTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/Servitor_KillTarget_1");
                }
            }
            public static string Servitor_Killed_1
            {
                get
                {
                    return Get("Battle_Dialog/Servitor_Killed_1");
                }
            }
            public static string Servitor_MeleeAtk_1
            {
                get
                {
                    return Get("Battle_Dialog/Servitor_MeleeAtk_1");
                }
            }
            public static string Servitor_MissTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/Servitor_MissTarget_1");
                }
            }
            /// <summary>
            /// ServoSkull has only two terms, GetCognition and Scan. Neither of them appears under
            /// the prefixes on either side of it.
            /// </summary>
            public static string ServoSkull_GetCognition_1
            {
                get
                {
                    return Get("Battle_Dialog/ServoSkull_GetCognition_1");
                }
            }
            public static string ServoSkull_Scan_1
            {
                get
                {
                    return Get("Battle_Dialog/ServoSkull_Scan_1");
                }
            }
            /// <summary>
            /// SkRng sorts before SktRng because uppercase 'R' has a lower character code than
            /// lowercase 't'. They are different key prefixes, and using one in place of the other
            /// requests a different term.
            /// </summary>
            public static string SkRng_Hurt_1
            {
                get
                {
                    return Get("Battle_Dialog/SkRng_Hurt_1");
                }
            }
            public static string SkRng_KillTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/SkRng_KillTarget_1");
                }
            }
            public static string SkRng_Killed_1
            {
                get
                {
                    return Get("Battle_Dialog/SkRng_Killed_1");
                }
            }
            public static string SkRng_MissTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/SkRng_MissTarget_1");
                }
            }
            public static string SkRng_RangedAtk_1
            {
                get
                {
                    return Get("Battle_Dialog/SkRng_RangedAtk_1");
                }
            }
            /// <summary>
            /// ReloadWpn appears only under SkRng in this section.
            /// </summary>
            public static string SkRng_ReloadWpn_1
            {
                get
                {
                    return Get("Battle_Dialog/SkRng_ReloadWpn_1");
                }
            }
            /// <summary>
            /// SktRng_A has five terms and no RangedAtk. In this section no SktRng prefix exists
            /// without the _A segment.
            /// </summary>
            public static string SktRng_A_Hurt_1
            {
                get
                {
                    return Get("Battle_Dialog/SktRng_A_Hurt_1");
                }
            }
            public static string SktRng_A_KillTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/SktRng_A_KillTarget_1");
                }
            }
            public static string SktRng_A_Killed_1
            {
                get
                {
                    return Get("Battle_Dialog/SktRng_A_Killed_1");
                }
            }
            public static string SktRng_A_MeleeAtk_1
            {
                get
                {
                    return Get("Battle_Dialog/SktRng_A_MeleeAtk_1");
                }
            }
            public static string SktRng_A_MissTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/SktRng_A_MissTarget_1");
                }
            }
            /// <summary>
            /// The _A segment makes separate keys. For example, "Battle_Dialog/SktVan_A_Hurt_1" and
            /// "Battle_Dialog/SktVan_Hurt_1" are two different lookups, served by two different
            /// properties.
            /// </summary>
            public static string SktVan_A_Hurt_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_A_Hurt_1");
                }
            }
            public static string SktVan_A_KillTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_A_KillTarget_1");
                }
            }
            public static string SktVan_A_Killed_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_A_Killed_1");
                }
            }
            /// <summary>
            /// The melee event here is spelled Melee, not MeleeAtk as under Kaste, Kata, Servitor
            /// and SktRng_A. A key written by analogy would therefore name a different term.
            /// </summary>
            public static string SktVan_A_Melee_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_A_Melee_1");
                }
            }
            public static string SktVan_A_MissTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_A_MissTarget_1");
                }
            }
            public static string SktVan_Hurt_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_Hurt_1");
                }
            }
            public static string SktVan_KillTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_KillTarget_1");
                }
            }
            public static string SktVan_Killed_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_Killed_1");
                }
            }
            public static string SktVan_MissTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_MissTarget_1");
                }
            }
            public static string SktVan_RangedAtk_1
            {
                get
                {
                    return Get("Battle_Dialog/SktVan_RangedAtk_1");
                }
            }
            /// <summary>
            /// The TP_CP groups come in three tiers, High, Low and a medium tier, each with Before,
            /// Fail and Success terms. High and Low each have one Before term and two each of Fail
            /// and Success, which makes five terms per tier.
            /// </summary>
            public static string TP_CPHigh_Before_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPHigh_Before_1");
                }
            }
            public static string TP_CPHigh_Fail_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPHigh_Fail_1");
                }
            }
            public static string TP_CPHigh_Fail_2
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPHigh_Fail_2");
                }
            }
            public static string TP_CPHigh_Success_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPHigh_Success_1");
                }
            }
            public static string TP_CPHigh_Success_2
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPHigh_Success_2");
                }
            }
            public static string TP_CPLow_Before_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPLow_Before_1");
                }
            }
            public static string TP_CPLow_Fail_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPLow_Fail_1");
                }
            }
            public static string TP_CPLow_Fail_2
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPLow_Fail_2");
                }
            }
            public static string TP_CPLow_Success_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPLow_Success_1");
                }
            }
            public static string TP_CPLow_Success_2
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPLow_Success_2");
                }
            }
            /// <summary>
            /// The medium tier's Fail and Success terms use the spelling CPMed, giving four terms.
            /// Its Before term uses CPMedium instead and sorts after all four, because '_' has a
            /// lower character code than 'i'.
            /// </summary>
            public static string TP_CPMed_Fail_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPMed_Fail_1");
                }
            }
            public static string TP_CPMed_Fail_2
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPMed_Fail_2");
                }
            }
            public static string TP_CPMed_Success_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPMed_Success_1");
                }
            }
            public static string TP_CPMed_Success_2
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPMed_Success_2");
                }
            }
            /// <summary>
            /// The key is spelled TP_CPMedium_Before_1, not TP_CPMed_Before_1. A lookup of the
            /// shorter form would request a different key.
            /// </summary>
            public static string TP_CPMedium_Before_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_CPMedium_Before_1");
                }
            }
            public static string TP_Dodge_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_Dodge_1");
                }
            }
            public static string TP_GetCognition_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_GetCognition_1");
                }
            }
            public static string TP_Hurt_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_Hurt_1");
                }
            }
            public static string TP_KillTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_KillTarget_1");
                }
            }
            public static string TP_Killed_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_Killed_1");
                }
            }
            /// <summary>
            /// TP uses MeleeAttackPreHit and, further down, RangeAttackHit for its attack events,
            /// where other prefixes use MeleeAtk and RangedAtk.
            /// </summary>
            public static string TP_MeleeAttackPreHit_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_MeleeAttackPreHit_1");
                }
            }
            public static string TP_MissTarget_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_MissTarget_1");
                }
            }
            /// <summary>
            /// NotEnoughCP has two numbered variants, _1 and _2. Choosing between them is left to
            /// the caller, since each property returns one fixed term.
            /// </summary>
            public static string TP_NotEnoughCP_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_NotEnoughCP_1");
                }
            }
            public static string TP_NotEnoughCP_2
            {
                get
                {
                    return Get("Battle_Dialog/TP_NotEnoughCP_2");
                }
            }
            public static string TP_RangeAttackHit_1
            {
                get
                {
                    return Get("Battle_Dialog/TP_RangeAttackHit_1");
                }
            }
            public static string TP_SkillRepair_1
            {
                get
                {
                    // As with every property here, the result is returned exactly as
                    // GetTranslation gives it. This class chooses no substitute text when the
                    // lookup yields nothing useful.
                    return Get("Battle_Dialog/TP_SkillRepair_1");
                }
            }
        }
        /// <summary>
        /// Holds 50 terms under the Canticle/ prefix. They fall into three kinds: paired
        /// XDescription/XName texts, numbered Name-only entries, and CanticleObjective terms plus a
        /// few single labels.
        /// </summary>
        public static class Canticle
        {
            /// <summary>
            /// Benediction1Name and Benediction2Name have no Description partner. The same holds
            /// for Bless1Name/Bless2Name and Command1Name/Command2Name.
            /// </summary>
            public static string Benediction1Name
            {
                get
                {
                    return Get("Canticle/Benediction1Name");
                }
            }
            public static string Benediction2Name
            {
                get
                {
                    return Get("Canticle/Benediction2Name");
                }
            }
            /// <summary>
            /// In each pair, the Description property comes before the Name property because 'D'
            /// sorts before 'N'; for example, BenedictionOmniscienceDescription comes before
            /// BenedictionOmniscienceName. Both keys share the stem and differ only in that suffix.
            /// </summary>
            public static string BenedictionOmniscienceDescription
            {
                get
                {
                    return Get("Canticle/BenedictionOmniscienceDescription");
                }
            }
            public static string BenedictionOmniscienceName
            {
                get
                {
                    return Get("Canticle/BenedictionOmniscienceName");
                }
            }
            public static string BinaricHarvestDescription
            {
                get
                {
                    return Get("Canticle/BinaricHarvestDescription");
                }
            }
            public static string BinaricHarvestName
            {
                get
                {
                    return Get("Canticle/BinaricHarvestName");
                }
            }
            public static string Bless1Name
            {
                get
                {
                    return Get("Canticle/Bless1Name");
                }
            }
            public static string Bless2Name
            {
                get
                {
                    return Get("Canticle/Bless2Name");
                }
            }
            /// <summary>
            /// CantCraft sorts ahead of the Canticle terms because uppercase 'C' has a lower code
            /// than lowercase 'i'. Its Description and Name follow the same pairing rule as the
            /// others.
            /// </summary>
            public static string CantCraftDescription
            {
                get
                {
                    return Get("Canticle/CantCraftDescription");
                }
            }
            public static string CantCraftName
            {
                get
                {
                    return Get("Canticle/CantCraftName");
                }
            }
            /// <summary>
            /// CanticleLevel, CanticleProgression and CanticleUnknown are single labels with no
            /// Name/Description pair. In sort order they come before and after the objective terms.
            /// </summary>
            public static string CanticleLevel
            {
                get
                {
                    return Get("Canticle/CanticleLevel");
                }
            }
            /// <summary>
            /// Thirteen CanticleObjective terms follow, from CollectCp to UseCanticle, and each one
            /// is a separate key. A caller that maps some objective value to text has to choose
            /// among these properties itself.
            /// </summary>
            public static string CanticleObjectiveCollectCp
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveCollectCp");
                }
            }
            public static string CanticleObjectiveKillBoss
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveKillBoss");
                }
            }
            public static string CanticleObjectiveKillCTan
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveKillCTan");
                }
            }
            public static string CanticleObjectiveMachineSpiritFire
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveMachineSpiritFire");
                }
            }
            public static string CanticleObjectiveMission
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveMission");
                }
            }
            /// <summary>
            /// CanticleObjectiveMissionWithoutCanticle begins with the full
            /// CanticleObjectiveMission key, which is why it sorts straight after it. They remain
            /// two distinct lookups.
            /// </summary>
            public static string CanticleObjectiveMissionWithoutCanticle
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveMissionWithoutCanticle");
                }
            }
            public static string CanticleObjectiveMove
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveMove");
                }
            }
            public static string CanticleObjectivePerfEnerAtk
            {
                get
                {
                    return Get("Canticle/CanticleObjectivePerfEnerAtk");
                }
            }
            public static string CanticleObjectivePerfPhysAtk
            {
                get
                {
                    return Get("Canticle/CanticleObjectivePerfPhysAtk");
                }
            }
            public static string CanticleObjectiveScanNecron
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveScanNecron");
                }
            }
            public static string CanticleObjectiveSufferEnerAtk
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveSufferEnerAtk");
                }
            }
            public static string CanticleObjectiveSufferPhysAtk
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveSufferPhysAtk");
                }
            }
            public static string CanticleObjectiveUseCanticle
            {
                get
                {
                    return Get("Canticle/CanticleObjectiveUseCanticle");
                }
            }
            public static string CanticleProgression
            {
                get
                {
                    return Get("Canticle/CanticleProgression");
                }
            }
            public static string CanticleUnknown
            {
                get
                {
                    return Get("Canticle/CanticleUnknown");
                }
            }
            /// <summary>
            /// From here to the end of the section every entry is a Description/Name pair, except
            /// the Command1Name and Command2Name labels.
            /// </summary>
            public static string ChantRemorslessFistDescription
            {
                get
                {
                    return Get("Canticle/ChantRemorslessFistDescription");
                }
            }
            public static string ChantRemorslessFistName
            {
                get
                {
                    return Get("Canticle/ChantRemorslessFistName");
                }
            }
            public static string Command1Name
            {
                get
                {
                    return Get("Canticle/Command1Name");
                }
            }
            public static string Command2Name
            {
                get
                {
                    return Get("Canticle/Command2Name");
                }
            }
            public static string IncantationsIronSoulDescription
            {
                get
                {
                    return Get("Canticle/IncantationsIronSoulDescription");
                }
            }
            public static string IncantationsIronSoulName
            {
                get
                {
                    return Get("Canticle/IncantationsIronSoulName");
                }
            }
            public static string InvocationMachineMightDescription
            {
                get
                {
                    return Get("Canticle/InvocationMachineMightDescription");
                }
            }
            public static string InvocationMachineMightName
            {
                get
                {
                    return Get("Canticle/InvocationMachineMightName");
                }
            }
            public static string LitanyElectromancerDescription
            {
                get
                {
                    return Get("Canticle/LitanyElectromancerDescription");
                }
            }
            public static string LitanyElectromancerName
            {
                get
                {
                    return Get("Canticle/LitanyElectromancerName");
                }
            }
            public static string LitanyLifeDescription
            {
                get
                {
                    return Get("Canticle/LitanyLifeDescription");
                }
            }
            public static string LitanyLifeName
            {
                get
                {
                    return Get("Canticle/LitanyLifeName");
                }
            }
            public static string OverwhelmingOmnissiansDescription
            {
                get
                {
                    return Get("Canticle/OverwhelmingOmnissiansDescription");
                }
            }
            public static string OverwhelmingOmnissiansName
            {
                get
                {
                    return Get("Canticle/OverwhelmingOmnissiansName");
                }
            }
            public static string PrayerPlasteelDescription
            {
                get
                {
                    return Get("Canticle/PrayerPlasteelDescription");
                }
            }
            public static string PrayerPlasteelName
            {
                get
                {
                    return Get("Canticle/PrayerPlasteelName");
                }
            }
            public static string PrayerTitaniumDescription
            {
                get
                {
                    return Get("Canticle/PrayerTitaniumDescription");
                }
            }
            public static string PrayerTitaniumName
            {
                get
                {
                    return Get("Canticle/PrayerTitaniumName");
                }
            }
            public static string ShroudpsalmDescription
            {
                get
                {
                    return Get("Canticle/ShroudpsalmDescription");
                }
            }
            public static string ShroudpsalmName
            {
                get
                {
                    return Get("Canticle/ShroudpsalmName");
                }
            }
            public static string TamingMachineSpiritDescription
            {
                get
                {
                    return Get("Canticle/TamingMachineSpiritDescription");
                }
            }
            public static string TamingMachineSpiritName
            {
                get
                {
                    return Get("Canticle/TamingMachineSpiritName");
                }
            }
            public static string TutorligeMomentumDescription
            {
                get
                {
                    return Get("Canticle/TutorligeMomentumDescription");
                }
            }
            public static string TutorligeMomentumName
            {
                get
                {
                    return Get("Canticle/TutorligeMomentumName");
                }
            }
        }
        /// <summary>
        /// Holds 7 terms under the DungeonModifier/ prefix. Six of the names end in Desc;
        /// NecronInitiative does not.
        /// </summary>
        public static class DungeonModifier
        {
            public static string MechanicusActivityDesc
            {
                get
                {
                    return Get("DungeonModifier/MechanicusActivityDesc");
                }
            }
            public static string NecronCogntionReducedHalfDesc
            {
                get
                {
                    return Get("DungeonModifier/NecronCogntionReducedHalfDesc");
                }
            }
            public static string NecronInfernoDesc
            {
                get
                {
                    return Get("DungeonModifier/NecronInfernoDesc");
                }
            }
            /// <summary>
            /// Unlike its neighbours, this key has no Desc suffix. Written by analogy as
            /// NecronInitiativeDesc, it would be a different key.
            /// </summary>
            public static string NecronInitiative
            {
                get
                {
                    return Get("DungeonModifier/NecronInitiative");
                }
            }
            public static string NecronReviveAcceleratedOneTurnDesc
            {
                get
                {
                    return Get("DungeonModifier/NecronReviveAcceleratedOneTurnDesc");
                }
            }
            /// <summary>
            /// NecronStepLD1Desc and NecronStepLD2Desc are separate terms whose keys differ by a
            /// single digit, and each property returns only its own.
            /// </summary>
            public static string NecronStepLD1Desc
            {
                get
                {
                    return Get("DungeonModifier/NecronStepLD1Desc");
                }
            }
            public static string NecronStepLD2Desc
            {
                get
                {
                    return Get("DungeonModifier/NecronStepLD2Desc");
                }
            }
        }
        public static partial class Effects
        {
            /// <summary>
            /// Effects is declared partial, so the compiler joins any other partial declaration of
            /// ScriptLocalization.Effects into this one class. Reusing a property name across those
            /// declarations is a compile error. These two properties follow the same pattern under
            /// the Effects/ prefix.
            /// </summary>
            public static string Active_Heal_Value
            {
                get
                {
                    return Get("Effects/Active_Heal_Value");
                }
            }
            /// <summary>
            /// Reading Effects.All_Gain_Cognition_Instant calls
            /// Get("Effects/All_Gain_Cognition_Instant"). The key keeps every underscore of the
            /// property name exactly as written.
            /// </summary>
            public static string All_Gain_Cognition_Instant
            {
                get
                {
                    // As with every getter here, the value is looked up on each read and not
                    // stored. If GetTranslation returns different text on a later call, strings
                    // that callers already hold keep the old text until they read the property
                    // again.
                    return Get("Effects/All_Gain_Cognition_Instant");
                }
            }
        }
    }
}
