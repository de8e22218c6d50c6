/*
 * Road tile placed between rooms. Setup stores its grid position and appends it to the object
 * name. Focus and Blur switch its area mesh between a bright shown state and a dimmer state that
 * is shown only for visited tiles.
 */
using NesScripts.Controls.PathFind;
using Sirenix.OdinInspector;


using ZenveVik.AssetLibrary;



using Mechanicus.Dungeon.Config;
using Mechanicus.UI;
using UnityEngine;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class RoadTile : MonoBehaviour
	{
        [ShowInInspector]
        private Vector2 position;

        public TYPE type;

        public Vector2 previousPosition, nextPosition;
        public MeshRenderer meshArea;

        public enum TYPE
        {
            LINE,
            CORNER
        }

        public void Setup(Map map, Vector2 position)
        {
            this.position = position;
            name = name + " (" + position.x + ", " + position.y + ")";
        }

        public Vector2 GetPosition()
        {
            return position;
        }


		public void Focus() {
			meshArea.gameObject.SetActive(true);
			meshArea.material.SetFloat("_globalIntensity", 20);
        }

        /// <summary>
        /// Dims to intensity 8 and hides the area unless the tile is visited. The material value is
        /// still set while the area is hidden.
        /// </summary>
        public void Blur(bool isVisited)
        {
            meshArea.gameObject.SetActive(isVisited);
			meshArea.material.SetFloat("_globalIntensity", 8);
        }
    }
}
