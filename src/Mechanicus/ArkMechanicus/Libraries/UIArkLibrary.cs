/*
 * Asset library with nothing to set up; Initialize is left empty.
 */
using ZenveVik.AssetLibrary;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Libraries
{
    [ScriptExecution(-9999)]
    public class UIArkLibrary : AssetLibrary
    {
        protected override void Initialize()
        {
        }
    }
}
