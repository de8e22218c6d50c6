/*
 * Reports true only when the system language is French.
 */
using UnityEngine;

public static class ApplicationExtensions
{
    public static bool IsAzerty()
    {
		if (Application.systemLanguage == SystemLanguage.French)
			return true;
		
		return false;
	}
}
