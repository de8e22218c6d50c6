/*
 * Holds the default and noosphere post-process volumes. ExecuteInEditMode makes Unity run this
 * component in the editor as well.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999), ExecuteInEditMode]
	public class PostProcessLibrary : ZenveVik.AssetLibrary.AssetLibrary {
		public PostProcessVolume defaultPostProcess;
		public PostProcessVolume noospherePostProcess;
	}
}
