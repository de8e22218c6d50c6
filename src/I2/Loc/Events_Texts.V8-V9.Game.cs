/*
 * Exposes fixed localization keys as read-only static string properties, so callers write
 * ScriptLocalization.Events_Texts.V9_Evt_3_Name instead of typing the key text themselves. Each
 * property is a get-only expression body that calls ScriptLocalization.Get with a literal key. The
 * key is built from the nested class name, a slash, and the property name. Nothing is cached here,
 * so every read performs a fresh lookup and returns whatever Get yields at that moment. The
 * members hold no state and need no particular call order. Because the classes are partial, the
 * compiler merges these properties with any other declarations of ScriptLocalization, Events_Texts
 * and Game in this namespace.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        public static partial class Events_Texts
        {
            /// <summary>
            /// The key literal repeats the property name after the "Events_Texts/" prefix, giving
            /// "Events_Texts/V8_Evt_1_Dia_3_Desc_1" here. The compiler ties the two together
            /// nowhere. Renaming the property leaves the requested key unchanged, while editing the
            /// literal changes which term is requested. Both must be kept in step by hand.
            /// </summary>
            public static string V8_Evt_1_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_3_Desc_1");
            public static string V8_Evt_1_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_4_Desc_1");
            /// <summary>
            /// A second text block for the same Dia segment gets its own key ending in Desc_2
            /// rather than being joined to Desc_1. Each block is therefore fetched by a separate
            /// Get call and returned as a separate string. A caller wanting both must read both
            /// properties.
            /// </summary>
            public static string V8_Evt_1_Dia_4_Desc_2 => ScriptLocalization.Get("Events_Texts/V8_Evt_1_Dia_4_Desc_2");
            /// <summary>
            /// The Name entry of an event sorts after its Dia entries because members are listed in
            /// ordinal string order, and 'D' precedes 'N'. The order is cosmetic. Each property is
            /// independent, and reading one never triggers another, so lines can be reordered
            /// without changing behaviour.
            /// </summary>
            public static string V8_Evt_1_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_1_Name");
            /// <summary>
            /// V8_Evt_2 has 11 members: one Dia_1_Desc_1, six option entries under Dia_1, one
            /// Desc_1 each for Dia_2, Dia_3 and Dia_4, and one Name (1 + 6 + 3 + 1 = 11). V8_Evt_3,
            /// V9_Evt_1, V9_Evt_2, V9_Evt_4 and V9_Evt_5 have the same 11 members.
            /// </summary>
            public static string V8_Evt_2_Dia_1_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_1_Desc_1");
            /// <summary>
            /// Each option contributes a pair, Opt_k_Desc followed by Opt_k_Name, since "Desc"
            /// sorts before "Name". The two keys of a pair differ only in their final segment.
            /// Reading Opt_2_Name with Opt_3_Desc therefore silently mixes texts from two different
            /// options, because nothing here groups them.
            /// </summary>
            public static string V8_Evt_2_Dia_1_Opt_1_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_1_Opt_1_Desc");
            public static string V8_Evt_2_Dia_1_Opt_1_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_1_Opt_1_Name");
            public static string V8_Evt_2_Dia_1_Opt_2_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_1_Opt_2_Desc");
            public static string V8_Evt_2_Dia_1_Opt_2_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_1_Opt_2_Name");
            public static string V8_Evt_2_Dia_1_Opt_3_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_1_Opt_3_Desc");
            public static string V8_Evt_2_Dia_1_Opt_3_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_1_Opt_3_Name");
            /// <summary>
            /// The Dia_2, Dia_3 and Dia_4 entries of this event each have a single Desc_1 and no
            /// Opt keys. Their keys, like "Events_Texts/V8_Evt_2_Dia_2_Desc_1", follow the same
            /// Evt, Dia, Desc segment order used for Dia_1.
            /// </summary>
            public static string V8_Evt_2_Dia_2_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_2_Desc_1");
            public static string V8_Evt_2_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_3_Desc_1");
            public static string V8_Evt_2_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Dia_4_Desc_1");
            /// <summary>
            /// Closing V8_Evt_2 with its Name keeps the block contiguous under ordinal sorting. The
            /// next block begins with V8_Evt_3 because "V8_Evt_3" sorts after every "V8_Evt_2_..."
            /// name.
            /// </summary>
            public static string V8_Evt_2_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_2_Name");
            public static string V8_Evt_3_Dia_1_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_1_Desc_1");
            public static string V8_Evt_3_Dia_1_Opt_1_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_1_Opt_1_Desc");
            public static string V8_Evt_3_Dia_1_Opt_1_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_1_Opt_1_Name");
            public static string V8_Evt_3_Dia_1_Opt_2_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_1_Opt_2_Desc");
            public static string V8_Evt_3_Dia_1_Opt_2_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_1_Opt_2_Name");
            public static string V8_Evt_3_Dia_1_Opt_3_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_1_Opt_3_Desc");
            public static string V8_Evt_3_Dia_1_Opt_3_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_1_Opt_3_Name");
            public static string V8_Evt_3_Dia_2_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_2_Desc_1");
            public static string V8_Evt_3_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_3_Desc_1");
            public static string V8_Evt_3_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Dia_4_Desc_1");
            public static string V8_Evt_3_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_3_Name");
            /// <summary>
            /// V8_Evt_4 is one of two events shown with a second Dia_1 text block. That gives it 12
            /// members instead of 11: Desc_1 and Desc_2, six option entries, three later Desc_1
            /// entries, and a Name.
            /// </summary>
            public static string V8_Evt_4_Dia_1_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_1_Desc_1");
            /// <summary>
            /// Desc_2 sorts between Desc_1 and Opt_1_Desc because '_D' precedes '_O' in ordinal
            /// order. The extra key therefore sits before the options even though it was added as a
            /// separate term.
            /// </summary>
            public static string V8_Evt_4_Dia_1_Desc_2 => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_1_Desc_2");
            public static string V8_Evt_4_Dia_1_Opt_1_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_1_Opt_1_Desc");
            public static string V8_Evt_4_Dia_1_Opt_1_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_1_Opt_1_Name");
            public static string V8_Evt_4_Dia_1_Opt_2_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_1_Opt_2_Desc");
            public static string V8_Evt_4_Dia_1_Opt_2_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_1_Opt_2_Name");
            public static string V8_Evt_4_Dia_1_Opt_3_Desc => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_1_Opt_3_Desc");
            public static string V8_Evt_4_Dia_1_Opt_3_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_1_Opt_3_Name");
            public static string V8_Evt_4_Dia_2_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_2_Desc_1");
            public static string V8_Evt_4_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_3_Desc_1");
            public static string V8_Evt_4_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Dia_4_Desc_1");
            public static string V8_Evt_4_Name => ScriptLocalization.Get("Events_Texts/V8_Evt_4_Name");
            /// <summary>
            /// V9 keys mirror V8 with only the leading segment changed, for example
            /// "Events_Texts/V9_Evt_1_Dia_1_Opt_3_Name" beside
            /// "Events_Texts/V8_Evt_3_Dia_1_Opt_3_Name". When a V8 line is copied to make a V9 one,
            /// both the property name and the literal need editing. Otherwise the new property
            /// silently requests the V8 term.
            /// </summary>
            public static string V9_Evt_1_Dia_1_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_1_Desc_1");
            public static string V9_Evt_1_Dia_1_Opt_1_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_1_Opt_1_Desc");
            public static string V9_Evt_1_Dia_1_Opt_1_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_1_Opt_1_Name");
            public static string V9_Evt_1_Dia_1_Opt_2_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_1_Opt_2_Desc");
            public static string V9_Evt_1_Dia_1_Opt_2_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_1_Opt_2_Name");
            public static string V9_Evt_1_Dia_1_Opt_3_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_1_Opt_3_Desc");
            public static string V9_Evt_1_Dia_1_Opt_3_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_1_Opt_3_Name");
            /// <summary>
            /// As in the V8 events, the later Dia segments of V9_Evt_1 carry only a Desc_1 each.
            /// All three are plain Get calls with no dependency on the Dia_1 options above.
            /// </summary>
            public static string V9_Evt_1_Dia_2_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_2_Desc_1");
            public static string V9_Evt_1_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_3_Desc_1");
            public static string V9_Evt_1_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Dia_4_Desc_1");
            /// <summary>
            /// Every event name lookup uses the same pattern, "Events_Texts/" plus the V and Evt
            /// segments plus "_Name". For this event that yields "Events_Texts/V9_Evt_1_Name".
            /// </summary>
            public static string V9_Evt_1_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_1_Name");
            public static string V9_Evt_2_Dia_1_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_1_Desc_1");
            public static string V9_Evt_2_Dia_1_Opt_1_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_1_Opt_1_Desc");
            public static string V9_Evt_2_Dia_1_Opt_1_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_1_Opt_1_Name");
            public static string V9_Evt_2_Dia_1_Opt_2_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_1_Opt_2_Desc");
            public static string V9_Evt_2_Dia_1_Opt_2_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_1_Opt_2_Name");
            public static string V9_Evt_2_Dia_1_Opt_3_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_1_Opt_3_Desc");
            public static string V9_Evt_2_Dia_1_Opt_3_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_1_Opt_3_Name");
            public static string V9_Evt_2_Dia_2_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_2_Desc_1");
            public static string V9_Evt_2_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_3_Desc_1");
            public static string V9_Evt_2_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Dia_4_Desc_1");
            public static string V9_Evt_2_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_2_Name");
            /// <summary>
            /// V9_Evt_3 is the other event shown with a Dia_1_Desc_2. It has 12 members, the same
            /// shape as V8_Evt_4, and the extra key again sorts ahead of Opt_1_Desc.
            /// </summary>
            public static string V9_Evt_3_Dia_1_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_1_Desc_1");
            public static string V9_Evt_3_Dia_1_Desc_2 => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_1_Desc_2");
            public static string V9_Evt_3_Dia_1_Opt_1_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_1_Opt_1_Desc");
            public static string V9_Evt_3_Dia_1_Opt_1_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_1_Opt_1_Name");
            public static string V9_Evt_3_Dia_1_Opt_2_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_1_Opt_2_Desc");
            public static string V9_Evt_3_Dia_1_Opt_2_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_1_Opt_2_Name");
            public static string V9_Evt_3_Dia_1_Opt_3_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_1_Opt_3_Desc");
            public static string V9_Evt_3_Dia_1_Opt_3_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_1_Opt_3_Name");
            public static string V9_Evt_3_Dia_2_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_2_Desc_1");
            public static string V9_Evt_3_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_3_Desc_1");
            public static string V9_Evt_3_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Dia_4_Desc_1");
            public static string V9_Evt_3_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_3_Name");
            /// <summary>
            /// V9_Evt_4 returns to the 11-member shape. Its three options are numbered 1 to 3 like
            /// every other option group in this class.
            /// </summary>
            public static string V9_Evt_4_Dia_1_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_1_Desc_1");
            public static string V9_Evt_4_Dia_1_Opt_1_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_1_Opt_1_Desc");
            public static string V9_Evt_4_Dia_1_Opt_1_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_1_Opt_1_Name");
            public static string V9_Evt_4_Dia_1_Opt_2_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_1_Opt_2_Desc");
            public static string V9_Evt_4_Dia_1_Opt_2_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_1_Opt_2_Name");
            public static string V9_Evt_4_Dia_1_Opt_3_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_1_Opt_3_Desc");
            public static string V9_Evt_4_Dia_1_Opt_3_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_1_Opt_3_Name");
            public static string V9_Evt_4_Dia_2_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_2_Desc_1");
            public static string V9_Evt_4_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_3_Desc_1");
            public static string V9_Evt_4_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Dia_4_Desc_1");
            public static string V9_Evt_4_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_4_Name");
            /// <summary>
            /// V9_Evt_5 follows the same 11-member shape. Its keys differ from V9_Evt_4 only in the
            /// Evt number, so a one-digit slip in a literal would request a neighbouring event's
            /// text.
            /// </summary>
            public static string V9_Evt_5_Dia_1_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_1_Desc_1");
            public static string V9_Evt_5_Dia_1_Opt_1_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_1_Opt_1_Desc");
            public static string V9_Evt_5_Dia_1_Opt_1_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_1_Opt_1_Name");
            public static string V9_Evt_5_Dia_1_Opt_2_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_1_Opt_2_Desc");
            public static string V9_Evt_5_Dia_1_Opt_2_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_1_Opt_2_Name");
            public static string V9_Evt_5_Dia_1_Opt_3_Desc => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_1_Opt_3_Desc");
            public static string V9_Evt_5_Dia_1_Opt_3_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_1_Opt_3_Name");
            public static string V9_Evt_5_Dia_2_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_2_Desc_1");
            public static string V9_Evt_5_Dia_3_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_3_Desc_1");
            public static string V9_Evt_5_Dia_4_Desc_1 => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Dia_4_Desc_1");
            /// <summary>
            /// Every key in Events_Texts carries the "Events_Texts/" prefix. A key from the Game
            /// category can only be requested through the Game class below, not through this one.
            /// </summary>
            public static string V9_Evt_5_Name => ScriptLocalization.Get("Events_Texts/V9_Evt_5_Name");
        }
        
        public static partial class Game
        {
            /// <summary>
            /// Game properties use the "Game/" prefix. AppVersion is resolved through Get like
            /// every other entry, so its value is whatever Get returns for "Game/AppVersion" rather
            /// than a compile-time constant.
            /// </summary>
            public static string AppVersion => ScriptLocalization.Get("Game/AppVersion");
            /// <summary>
            /// Fullname and Shortname are separate keys and separate lookups. Neither property is
            /// derived from the other, so changing the text of one has no effect on the other.
            /// </summary>
            public static string Fullname => ScriptLocalization.Get("Game/Fullname");
            public static string MainMenuCredits => ScriptLocalization.Get("Game/MainMenuCredits");
            public static string MainMenuLeaveGame => ScriptLocalization.Get("Game/MainMenuLeaveGame");
            public static string MainMenuLoadGame => ScriptLocalization.Get("Game/MainMenuLoadGame");
            public static string MainMenuNewGame => ScriptLocalization.Get("Game/MainMenuNewGame");
            public static string MainMenuSettings => ScriptLocalization.Get("Game/MainMenuSettings");
            /// <summary>
            /// The SaveState entries sort together because they share a prefix. Within the group,
            /// ordinal order gives Autosave, DateFormat, DefaultName, InMission, None.
            /// </summary>
            public static string SaveStateAutosave => ScriptLocalization.Get("Game/SaveStateAutosave");
            /// <summary>
            /// The property only returns the looked-up string and applies no formatting itself. Any
            /// use of this text with a date happens in the caller.
            /// </summary>
            public static string SaveStateDateFormat => ScriptLocalization.Get("Game/SaveStateDateFormat");
            public static string SaveStateDefaultName => ScriptLocalization.Get("Game/SaveStateDefaultName");
            public static string SaveStateInMission => ScriptLocalization.Get("Game/SaveStateInMission");
            public static string SaveStateNone => ScriptLocalization.Get("Game/SaveStateNone");
            public static string Shortname => ScriptLocalization.Get("Game/Shortname");
            public static string SkipIntroduction => ScriptLocalization.Get("Game/SkipIntroduction");
            public static string SkipSequence => ScriptLocalization.Get("Game/SkipSequence");
            /// <summary>
            /// WindowInfoSaveCompleted and WindowInfoSaveInProgress are distinct keys. Each read
            /// issues its own Get call with its own literal.
            /// </summary>
            public static string WindowInfoSaveCompleted => ScriptLocalization.Get("Game/WindowInfoSaveCompleted");
            public static string WindowInfoSaveInProgress => ScriptLocalization.Get("Game/WindowInfoSaveInProgress");
            public static string WindowLoadGame => ScriptLocalization.Get("Game/WindowLoadGame");
            /// <summary>
            /// WindowPause sorts before WindowPauseBack because a string that is a prefix of
            /// another comes first in ordinal order. The same rule places WindowPauseBack before
            /// WindowPauseBackDesktop.
            /// </summary>
            public static string WindowPause => ScriptLocalization.Get("Game/WindowPause");
            public static string WindowPauseBack => ScriptLocalization.Get("Game/WindowPauseBack");
            public static string WindowPauseBackDesktop => ScriptLocalization.Get("Game/WindowPauseBackDesktop");
            public static string WindowPauseBackMainMenu => ScriptLocalization.Get("Game/WindowPauseBackMainMenu");
            /// <summary>
            /// The four WindowPauseBack entries differ only in their suffix: none, Desktop,
            /// MainMenu and Ship. Each maps to its own "Game/" key and shares nothing with the
            /// others.
            /// </summary>
            public static string WindowPauseBackShip => ScriptLocalization.Get("Game/WindowPauseBackShip");
            public static string WindowPauseLoad => ScriptLocalization.Get("Game/WindowPauseLoad");
            public static string WindowPauseSave => ScriptLocalization.Get("Game/WindowPauseSave");
            public static string WindowPauseSettings => ScriptLocalization.Get("Game/WindowPauseSettings");
            public static string WindowPauseSkipTutorial => ScriptLocalization.Get("Game/WindowPauseSkipTutorial");
            public static string WindowSaveGame => ScriptLocalization.Get("Game/WindowSaveGame");
            public static string WindowSettings => ScriptLocalization.Get("Game/WindowSettings");
            /// <summary>
            /// The key spells the segment exactly as the property does,
            /// "WindowSettingsAmbiantOcclusion". Changing the spelling of only one of them makes
            /// the property request a different term.
            /// </summary>
            public static string WindowSettingsAmbiantOcclusion => ScriptLocalization.Get("Game/WindowSettingsAmbiantOcclusion");
            public static string WindowSettingsAntialiasing => ScriptLocalization.Get("Game/WindowSettingsAntialiasing");
            /// <summary>
            /// WindowSettingsApply is just a text lookup like its neighbours. Reading it has no
            /// effect on any setting.
            /// </summary>
            public static string WindowSettingsApply => ScriptLocalization.Get("Game/WindowSettingsApply");
            public static string WindowSettingsAudio => ScriptLocalization.Get("Game/WindowSettingsAudio");
            public static string WindowSettingsBloom => ScriptLocalization.Get("Game/WindowSettingsBloom");
            public static string WindowSettingsFullscreen => ScriptLocalization.Get("Game/WindowSettingsFullscreen");
            /// <summary>
            /// The sixteen KB entries, from WindowSettingsKBActionBackpack to
            /// WindowSettingsKBZoomCamera, keep the "KB" segment as written in both the property
            /// name and the key. The six KBAction entries sort first because "Action" precedes
            /// "Arrowkeys" in ordinal order.
            /// </summary>
            public static string WindowSettingsKBActionBackpack => ScriptLocalization.Get("Game/WindowSettingsKBActionBackpack");
            public static string WindowSettingsKBActionMechadendrite => ScriptLocalization.Get("Game/WindowSettingsKBActionMechadendrite");
            public static string WindowSettingsKBActionMelee => ScriptLocalization.Get("Game/WindowSettingsKBActionMelee");
            public static string WindowSettingsKBActionRange => ScriptLocalization.Get("Game/WindowSettingsKBActionRange");
            public static string WindowSettingsKBActionServoskull => ScriptLocalization.Get("Game/WindowSettingsKBActionServoskull");
            public static string WindowSettingsKBActionSkill => ScriptLocalization.Get("Game/WindowSettingsKBActionSkill");
            public static string WindowSettingsKBArrowkeys => ScriptLocalization.Get("Game/WindowSettingsKBArrowkeys");
            public static string WindowSettingsKBCinematicCamera => ScriptLocalization.Get("Game/WindowSettingsKBCinematicCamera");
            public static string WindowSettingsKBEventChoice => ScriptLocalization.Get("Game/WindowSettingsKBEventChoice");
            public static string WindowSettingsKBNoosphere => ScriptLocalization.Get("Game/WindowSettingsKBNoosphere");
            public static string WindowSettingsKBPanCamera => ScriptLocalization.Get("Game/WindowSettingsKBPanCamera");
            public static string WindowSettingsKBScrollwheel => ScriptLocalization.Get("Game/WindowSettingsKBScrollwheel");
            public static string WindowSettingsKBShift => ScriptLocalization.Get("Game/WindowSettingsKBShift");
            public static string WindowSettingsKBSpace => ScriptLocalization.Get("Game/WindowSettingsKBSpace");
            public static string WindowSettingsKBSpinCamera => ScriptLocalization.Get("Game/WindowSettingsKBSpinCamera");
            public static string WindowSettingsKBZoomCamera => ScriptLocalization.Get("Game/WindowSettingsKBZoomCamera");
            /// <summary>
            /// WindowSettingsKeyBinding sorts after all the KB entries because ordinal comparison
            /// puts 'B' (0x42) before 'e' (0x65). It is still a single independent lookup.
            /// </summary>
            public static string WindowSettingsKeyBinding => ScriptLocalization.Get("Game/WindowSettingsKeyBinding");
            /// <summary>
            /// WindowSettingsMasterVolume, WindowSettingsMusic and WindowSettingsSoundEffect are
            /// separate keys. None of them is built from another at run time.
            /// </summary>
            public static string WindowSettingsMasterVolume => ScriptLocalization.Get("Game/WindowSettingsMasterVolume");
            public static string WindowSettingsMotionBlur => ScriptLocalization.Get("Game/WindowSettingsMotionBlur");
            public static string WindowSettingsMusic => ScriptLocalization.Get("Game/WindowSettingsMusic");
            public static string WindowSettingsReflection => ScriptLocalization.Get("Game/WindowSettingsReflection");
            public static string WindowSettingsResolution => ScriptLocalization.Get("Game/WindowSettingsResolution");
            public static string WindowSettingsSoundEffect => ScriptLocalization.Get("Game/WindowSettingsSoundEffect");
            public static string WindowSettingsVSync => ScriptLocalization.Get("Game/WindowSettingsVSync");
            /// <summary>
            /// Like every property above, this one calls Get on each read. A caller that reads it
            /// every frame repeats the lookup every frame. Holding the returned string avoids that
            /// cost, but the held string no longer follows later changes in what Get returns.
            /// </summary>
            public static string WindowSettingsVideo => ScriptLocalization.Get("Game/WindowSettingsVideo");
        }
        
    }
}
