/*
 * Holds a serialized localization entry: a term chosen through I2LocTermsPopup, a list of named
 * parameter values and a plural value. These are reached only through the explicit ILocalizable
 * members that Translate reads. I2LocParamValue is a plain serializable name/value pair.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.I2Localization
{
    [System.Serializable]
    public class I2LocItem : ILocalizable
    {
        [SerializeField]
        [Utils.I2Localization.I2LocTermsPopup]
        private string term;

        [SerializeField]
        private List<I2LocParamValue> termParams;

        [SerializeField]
        private string valueUsedForPlural;
        
        /// <summary>
        /// valueUsedForPlural stays null here, so ApplyPlural's integer parse fails and plural
        /// selection is skipped until the setter assigns a value.
        /// </summary>
        public I2LocItem(
            string term, 
            List<I2LocParamValue> termParams = null)
        {
            this.term = term;
            this.termParams = termParams;
        }

        /// <summary>
        /// linkedObject is ignored.
        /// </summary>
        void ILocalizable.Initialize(object linkedObject)
        {
        }
        string ILocalizable.GetTerm()
        {
            return this.term;
        }
        
        IEnumerable<I2LocParamValue> ILocalizable.GetParams()
        {
            // A null list yields an empty sequence, so Translate can loop without a null check.
            if(this.termParams == null)
                yield break;
            
            foreach (var param in this.termParams)
            {
                yield return param;
            }
        }
        
        string ILocalizable.ValueUseForPlural
        {
            get => this.valueUsedForPlural;
            set => this.valueUsedForPlural = value;
        }
    }
    
    [System.Serializable]
    public class I2LocParamValue
    {
        public string Name;
        public string Value;
        
        public I2LocParamValue()
        {
        }

        public I2LocParamValue(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
    }

}
