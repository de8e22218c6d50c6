/*
 * Library asset of Unity-serialized HUD references: line materials for areas, paths and aim
 * targets, a cursor preview material, and prefabs for tile, node, blocked, cover and text
 * overlays.
 */
using Mechanicus.Dungeon.HUD;
using Sirenix.Utilities;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999)]
	public class HUDLibrary : ZenveVik.AssetLibrary.AssetLibrary
	{
		public Material matAreaLine;
		public Material matPathLine;
		public Material matLineAimTarget;
		public Material matLineAimTargetAlly;

		public GameObject prefabHUDTileGlitch;

		public Material matHUDCursorPreview;

		public HUDHighlightedNodeInNoosphere prefabHUDHighlightedNodeInNoosphere;
		public HUDRadiusNode prefabHUDRadiusNode;

		public GameObject prefabHUDBlocked;

		public GameObject prefabHUDDefensiveMatrix;
		public GameObject prefabHUDCover1x1;

		public GameObject prefabHUDTextInfo;
	}
}
