using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace ZenveVik.Utils.I2Localization
{
    /// <summary>
    /// A property attribute for string fields, such as I2LocItem.term, that carries up to three
    /// optional filter strings.
    /// </summary>
    public class I2LocTermsPopup : PropertyAttribute
    {
        [CanBeNull] private string filter1;
        [CanBeNull] private string filter2;
        [CanBeNull] private string filter3;

        public I2LocTermsPopup([CanBeNull] string filter1 = null, [CanBeNull] string filter2 = null,
            [CanBeNull] string filter3 = null)
        {
            this.filter1 = filter1;
            this.filter2 = filter2;
            this.filter3 = filter3;
        }

        /// <summary>
        /// Yields only the non-null filters in order, so ("A", null, "C") yields "A" then "C".
        /// </summary>
        public IEnumerable<string> Filters()
        {
            if (filter1 != null)
            {
                yield return filter1;
            }

            if (filter2 != null)
            {
                yield return filter2;
            }

            if (filter3 != null)
            {
                yield return filter3;
            }
        }
    }
}
