/*
 * A component on a warp log entry that holds the FMOD event path Spawn plays when that entry
 * appears.
 */
using FMODUnity;
using Mechanicus.ArkMechanicus.Libraries;
using UnityEngine;
using ZenveVik.Utils.Fmod;
using ZenveVik.AssetLibrary;
using Sirenix.OdinInspector;

namespace Mechanicus.Cutscenes
{
    public class IntroTravelWarpLog: MonoBehaviour
    {
        [FMODUnity.EventRef, DrawWithUnity]
        public string fmodEvent;
    }
}
