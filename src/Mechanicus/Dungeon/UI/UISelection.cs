/*
 * Draws a drag-selection rectangle and picks the player units inside it. Show stores the two
 * screen corners, and OnGUI redraws the filled, bordered box from them for every GUI event while
 * the object is active. GetPlayersSelected tests each active, alive player unit against the same
 * corners projected into viewport space.
 */
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using Vectrosity;

namespace Mechanicus.Dungeon.UI
{
    public class UISelection : MonoBehaviour, IUIElement
    {
        public Color borderColor;
        public Color fillColor;
        private RectTransform objectTransform;

		private Vector2 startPos;
		private Vector2 endPos;

		private Rect pos;

		public void Initialize()
        {
			startPos = Vector2.zero;
			endPos = Vector2.zero;

			pos = new Rect();
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
			gameObject.SetActive(true);
        }

		public void Show(Vector2 startPos, Vector2 endPos)
        {
            gameObject.SetActive(true);

			this.startPos = startPos;
			this.endPos = endPos;
        }

		public IList<INodeControllable> GetPlayersSelected()
		{
			IList<INodeControllable> players = new List<INodeControllable>();

			foreach (INodeControllable player in DungeonManager.GetMechanicus().GetPlayer().GetAllActiveAlive())
			{
				if(IsWithinSelectionBounds(player.Get().gameObject))
				{
					players.Add(player);
				}
			}

			return players;
		}

		void OnGUI()
		{
			pos = ZenveVik.Utils.UI_Utils.GetScreenRect(startPos, endPos);

			ZenveVik.Utils.UI_Utils.DrawScreenRect(pos, fillColor);
			ZenveVik.Utils.UI_Utils.DrawScreenRectBorder(pos, 3, borderColor);
		}

		public static Bounds GetViewportBounds(Camera camera, Vector3 screenPosition1, Vector3 screenPosition2)
		{
			var v1 = Camera.main.ScreenToViewportPoint(screenPosition1);
			var v2 = Camera.main.ScreenToViewportPoint(screenPosition2);
			// Min and max make the box independent of drag direction. Corners at viewport (0.3,
			// 0.1) and (0.1, 0.2) give min (0.1, 0.1) and max (0.3, 0.2).
			var min = Vector3.Min(v1, v2);
			var max = Vector3.Max(v1, v2);
			// Viewport z is the distance from the camera, so limiting it to the clip planes leaves
			// out objects behind the camera or past the far plane.
			min.z = camera.nearClipPlane;
			max.z = camera.farClipPlane;

			var bounds = new Bounds();
			bounds.SetMinMax(min, max);
			return bounds;
		}

		public bool IsWithinSelectionBounds(GameObject gameObject)
		{
			Camera camera = Camera.main;
			var viewportBounds = GetViewportBounds(camera, startPos, endPos);
			return viewportBounds.Contains(camera.WorldToViewportPoint(gameObject.transform.position));
		}
	}
}
