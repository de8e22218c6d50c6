/*
 * Scene names as const strings, covering startup, cutscenes, menus, the ark, dungeon exploration,
 * battle config and ending illustrations. Each must match a scene name exactly, and const values
 * are copied into calling code at compile time.
 */
namespace Mechanicus.Config
{
    public static class SceneConfig
    {
        public const string PC_HALF_NAME = "PC-HALF-BULWARK";
        public const string INITIALIZE_SCENE_NAME = "Initialize";
        public const string CUTSCENE_01 = "01_Intro";
        public const string CUTSCENE_02 = "02_Awake";
        public const string MAIN_MENU_SCENE_NAME = "MainMenu";
        public const string CONFIG_SCENE_NAME = "Config";
        
        public const string META_ARK_SCENE_NAME = "ArkGlobal";
        
        public const string META_UI_SCENE_NAME = "ArkUI";
        /// <summary>
        /// Same string as META_UI_SCENE_NAME, so both constants name one scene.
        /// </summary>
        public const string META_UI_HALF_SCENE_NAME = "ArkUI";
        
        public const string DUNGEON_EXPLORATION = "Exploration";
        public const string DUNGEON_UI_SCENE_NAME = "DungeonUI";
        
        public const string BATTLE_CONFIG_SCENE_NAME = "BattleConfig";
        
        
        /// <summary>
        /// The value names the Szaregon-defeated illustration, while the defeat constant below
        /// names the Szaregon-victorious one.
        /// </summary>
        public const string ENDING_VICTORY_SCENE_NAME = "Ending_Illustration_Szaregon_Defeated";
        public const string ENDING_DEFEATED_SCENE_NAME = "Ending_Illustration_Szaregon_Victorious";
        
        public const string ENDING_VICTORY_SCAEVOLA_SCENE_NAME = "Ending_Illustration_Scaevola_Victorious";
        
        public const string ENDING_VICTORY_VIDEX_SCENE_NAME = "Ending_Illustration_Videx_Victorious";
    }
}
