/*
 * Registers a MonoBehaviour as a global parameter provider for I2 Localization. On Start it fills
 * a static table of named colors, as RGBA hex strings without a leading '#', and fixed numbers,
 * adds itself to ParamManagers and relocalizes everything so the values appear at once. Unknown
 * parameter names return null.
 */
using Mechanicus.Data.Constants;
using UnityEngine;
namespace Mechanicus.Config.I2Localization
{
	public class I2LocalizationConfig : MonoBehaviour, I2.Loc.ILocalizationParamsManager
	{
		private static System.Collections.Generic.Dictionary<string, string> globalParams;

		public void Start()
		{
            // The table is static, so each Start call replaces it for every instance, while each
            // instance still adds itself as another manager.
            globalParams = new System.Collections.Generic.Dictionary<string, string>
            {
                { "G_COLOR_PHYSICAL", ColorUtility.ToHtmlStringRGBA(ColorConstant.armorPhysical) },
                { "G_COLOR_ENERGETIC", ColorUtility.ToHtmlStringRGBA(ColorConstant.armorEnergeticText) },
                { "G_COLOR_HEALTH", ColorUtility.ToHtmlStringRGBA(ColorConstant.health) },
                { "G_COLOR_COGNITION", ColorUtility.ToHtmlStringRGBA(ColorConstant.cognitionUIColor) },
                { "G_COLOR_WHITE", ColorUtility.ToHtmlStringRGBA(Color.white) },
                { "G_DEFENSIVE_MATRIX_DODGE", 100.ToString() },
                { "G_MIN_CANTICLE_NEEDED", 1.ToString() }
            };

			I2.Loc.LocalizationManager.ParamManagers.Add(this);
			I2.Loc.LocalizationManager.LocalizeAll(true);
		}


		string I2.Loc.ILocalizationParamsManager.GetParameterValue(string Param)
		{
			string value;
			if (!globalParams.TryGetValue(Param, out value))
			{
				return null;
			}
			return value;
		}
	}
}
