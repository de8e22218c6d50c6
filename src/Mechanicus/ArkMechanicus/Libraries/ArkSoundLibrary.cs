/*
 * Creates the FMOD event instances for Ark ambience and music from their event paths in
 * Initialize; the hub manager starts ambGeneral and rotates among the three hub tracks.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Libraries
{
    [ScriptExecution(-9999)]
    public class ArkSoundLibrary : AssetLibrary
    {
        public FmodEventInstance ambGeneral;
        public FmodEventInstance musicHub;
        public FmodEventInstance musicHub2;
        public FmodEventInstance musicHub3;
        public FmodEventInstance musicIntro;

        /// <summary>
        /// Resolves the main camera object through BattleManager's 3D engine on every read.
        /// </summary>
        public static GameObject attached => BattleManager.engine3D.containerCamera.mainCamera.gameObject;

        protected override void Initialize()
        {
            ambGeneral = new FmodEventInstance("event:/Ambiance/M_Amb_SFX_ArkMechanicus_General_LOOP");
            musicHub = new FmodEventInstance("event:/Music/M_Music_HUB_1_3");
            musicHub2 = new FmodEventInstance("event:/Music/M_Music_HUB_2");
            musicHub3 = new FmodEventInstance("event:/Music/M_Music_HUB_4");
            musicIntro = new FmodEventInstance("event:/Music/M_Music_Intro");
        }
    }
}
