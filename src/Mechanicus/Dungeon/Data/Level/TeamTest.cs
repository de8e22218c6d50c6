/*
 * Asset, created from the Config/Team menu, that holds a test team's canticles and Mechanicus
 * entity data; Room.InitTesting deep-copies the entities and copies the canticle list before use.
 */
using System.Collections.Generic;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
    [CreateAssetMenu(menuName = "Config/Team")]
    public class TeamTest : SerializedScriptableObject
    {
        [AssetList(Path = "/Data/Configs/Canticles")]
        public List<Canticle> canticles = new List<Canticle>();

        public List<IEntityMechanicus> mechanicusEntitiesData = new List<IEntityMechanicus>();
    }
}
