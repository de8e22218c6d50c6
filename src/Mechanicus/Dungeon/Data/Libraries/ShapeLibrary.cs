/*
 * Library asset of Unity-serialized prefabs for ranges, radii, hover and attack lines. The cone
 * area is typed as an unlit cone object, not a plain GameObject.
 */
using ZenveVik.Utils.Decals;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999)]
	public class ShapeLibrary : ZenveVik.AssetLibrary.AssetLibrary
	{
		public GameObject prefabAreaRange;
		public GameObject prefabAreaNoosphereRange;
		
		public UnlitConeObject prefabConeArea;
		public GameObject prefabHoverMove;
		public GameObject prefabAttackLine;
		public GameObject prefabShieldRadius;
		public GameObject prefabAttackRadius;
		public GameObject prefabSupportRadius;
		public GameObject prefabNoosphereRadius;
	}
}
