using System;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Libraries
{
    /// <summary>
    /// The colours of one skill branch or discipline in the interface.
    /// </summary>
    [Serializable]
    public class ColorPair
    {
        public Color mainColor = Color.white;
        public Color secondaryColor = Color.white;
    }
}
