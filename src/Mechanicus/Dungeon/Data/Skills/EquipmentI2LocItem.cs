/*
 * Localizable text tied to an equipment: a term, fixed parameters, and parameters computed from
 * the linked equipment. GetParams yields the fixed parameters and then each dynamic one, and
 * evaluating a dynamic one may overwrite the value used for plural forms.
 */
using System.Collections.Generic;
using ZenveVik.I2Localization;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Dungeon.Data.Equipments;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class EquipmentI2LocItem : ILocalizable
    {
        private IEquipment equipment;

        [I2LocTermsPopup, SerializeField]
        private string term;
        [SerializeField]
        private List<I2LocParamValue> termParams;
        [SerializeField]
        private List<EquipmentI2LocDynamicValue> dynamicParams;

        private string valueUsedForPlural;

        public EquipmentI2LocItem()
        {

        }

        public EquipmentI2LocItem(string term, List<I2LocParamValue> termParams, List<EquipmentI2LocDynamicValue> dynamicParams)
        {
            this.term = term;
            this.termParams = termParams;
            this.dynamicParams = dynamicParams;
        }

        void ILocalizable.Initialize(object linkedObject)
        {
            // A linked object that is not an IEquipment leaves this null, and the dynamic
            // parameters then carry only their names.
            equipment = linkedObject as IEquipment;
        }

        string ILocalizable.GetTerm()
        {
            return term;
        }

        string ILocalizable.ValueUseForPlural
        {
            get
            {
                return valueUsedForPlural;
            }

            set
            {
                valueUsedForPlural = value;
            }
        }

        IEnumerable<I2LocParamValue> ILocalizable.GetParams()
        {
            if (termParams != null)
            {
                foreach (var param in termParams)
                {
                    yield return param;
                }
            }

            if (dynamicParams != null)
            {
                foreach (var dynamic in dynamicParams)
                {
                    // Each item is evaluated lazily and the field is passed by ref. After full
                    // enumeration, the plural value comes from the last dynamic parameter that
                    // found its value; before enumeration it is unchanged.
                    yield return dynamic.GetDynamicParam(equipment, ref valueUsedForPlural);
                }
            }
        }
    }
}
