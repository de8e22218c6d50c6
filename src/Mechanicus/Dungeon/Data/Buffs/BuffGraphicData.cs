/*
 * Serializable pair of prefab references, a HUD buff icon and a world buff object. The AssetList
 * paths limit the editor picker to the matching prefab folders.
 */
using Mechanicus.Dungeon.HUD;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    [System.Serializable]
    public class BuffGraphicData
    {
        [AssetList(Path = "/Content/Prefabs/HUD/UI/Buff/Icons")]
        public HUDBuffIcon prefabIconObject;

        [AssetList(Path = "/Content/Prefabs/HUD/World/Buff")]
        public WorldBuffObject prefabWorldObject;

    }
}
