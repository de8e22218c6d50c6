/*
 * Logs, from an inspector button, each distinct character of the text field once, sorted and
 * joined into one string; for example "banana" logs "abn". Sorting works on one-character strings,
 * so it uses the default culture-aware string comparison rather than raw char codes.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils
{
    public class DistinctAllCharacters : MonoBehaviour
    {
        public string text;

        [Button(30)]
        private void Analyze()
        {
            HashSet<char> distinctValues = new HashSet<char>();

            foreach (char c in text)
            {
                distinctValues.Add(c);
            }

            List<string> characters = new List<string>();
            
            foreach (char c in distinctValues)
            {
                characters.Add(c.ToString());
            }
            
            characters.Sort();

            string result = string.Empty;

            foreach (string character in characters)
            {
                result += character;
            }
            
            Debug.Log(result);
        }
    }
}
