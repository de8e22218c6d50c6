/*
 * Asset holding a techpriest's presentation data: avatar sprites for the enabled and disabled
 * states, materials and FMOD event references. The CreateAssetMenu entry lets the asset be created
 * from the Assets menu.
 */
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Serialization;

namespace Mechanicus.ArkMechanicus.Entities
{
    [CreateAssetMenu(menuName = "TechpriestInfo")]
    public class TechpriestInfo : ScriptableObject
    {
        [InlineEditor(InlineEditorModes.LargePreview)] public Sprite avatarEnabled;
        public Sprite avatarDisabled;

        public Material matAvatar;
        public Material defaultClothMaterial;

        /// <summary>
        /// EventRef shows an FMOD event picker in the inspector and stores the chosen event as a
        /// string.
        /// </summary>
        [FMODUnity.EventRef]                        public string sfxMachineSpiritCritical;
        [FMODUnity.EventRef]                        public string sfxSelectionHub;
        [FMODUnity.EventRef]                        public string sfxSelection;
        [FMODUnity.EventRef]                        public string sfxWalkStart;
    }
}
