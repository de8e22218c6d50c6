/*
 * Localization enums for plural categories, language-data flags, spreadsheet update modes and
 * translation marks, plus interfaces for looking up a parameter value and loading an asset from a
 * bundle.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using ZenveVik.Platform;

namespace I2.Loc
{
    public enum ePluralType { Zero, One, Two, Few, Many, Plural }
    /// <summary>
    /// Values are powers of two, so flags combine bitwise: DISABLED | NOT_LOADED is 5.
    /// </summary>
    public enum eLanguageDataFlags
    {
        DISABLED = 1 << 0,
        KEEP_LOADED = 1 << 1,
        NOT_LOADED = 1 << 2,
    }

    public enum eSpreadsheetUpdateMode     { None, Replace, Merge, AddNewTerms }
    public enum TranslationFlag : byte     { Normal = 1, AutoTranslated = 2 }
    public interface ILocalizationParamsManager
    {
        string GetParameterValue(string Param);
    }
    public interface IResourceManager_Bundles
    {
        Object LoadFromBundle(string path, Type assetType);
    }
}
