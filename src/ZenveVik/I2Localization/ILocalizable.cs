/*
 * Localizable object: initialized with a linked object, it supplies a term, its parameters and a
 * settable plural value.
 */
using System.Collections.Generic;

namespace ZenveVik.I2Localization
{
    public interface ILocalizable
    {
        void Initialize(object linkedObject);
        string GetTerm();
        IEnumerable<I2LocParamValue> GetParams();

        string ValueUseForPlural { get; set; }
    }
}
