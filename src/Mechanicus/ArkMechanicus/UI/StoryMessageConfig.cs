/*
 * Holds a per-language sentence factor in a dictionary keyed by language name. The dictionary is
 * mirrored into a plain list of key/value structs so Unity's own serializer can store it as well.
 * Before serialization the list is rebuilt from the dictionary. After deserialization the
 * dictionary is rebuilt from the list.
 */
using UnityEngine;
using System.Collections.Generic;

using Sirenix.Serialization;
using Sirenix.OdinInspector;

namespace Mechanicus.ArkMechanicus.UI
{
    [CreateAssetMenu(menuName = "Story/Config")]
    public class StoryMessageConfig : SerializedScriptableObject, ISerializationCallbackReceiver
    {
        public Dictionary<string, float> languageSentenceLength;

        [System.Serializable]
        public struct StoryMessageSerializedConfig
        {
            public string key;
            public float value;

            public StoryMessageSerializedConfig(string key, float value)
            {
                this.key = key;
                this.value = value;
            }
        }

        [SerializeField]
        List<StoryMessageSerializedConfig> serializedConfig = new List<StoryMessageSerializedConfig>();

        public float GetSentenceFactor()
        {
            // Looks up the active I2 Localization language, so a language that has no entry makes
            // the dictionary indexer throw.
            return languageSentenceLength[I2.Loc.LocalizationManager.CurrentLanguage];
        }


        protected override void OnBeforeSerialize()
        {
            base.OnBeforeSerialize();

            // A new list is built each time, so entries removed from the dictionary don't linger.
            serializedConfig = new List<StoryMessageSerializedConfig>();
            if (languageSentenceLength == null) return;

            foreach (var pair in languageSentenceLength)
            {
                serializedConfig.Add(new StoryMessageSerializedConfig(pair.Key, pair.Value));
            }
        }

        protected override void OnAfterDeserialize()
        {
            base.OnAfterDeserialize();

            languageSentenceLength = new Dictionary<string, float>();
            foreach (var pair in serializedConfig)
            {
                // Add throws if the stored list holds the same language key twice.
                languageSentenceLength.Add(pair.key, pair.value);
            }
        }
       



    }
}
