/*
 * Immediate-mode GUI helpers that draw a filled or outlined rectangle on screen, such as a drag
 * box, from two screen positions. All drawing tints one cached 1x1 white texture. GetScreenRect
 * turns screen positions into a GUI rect.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ZenveVik.Utils
{
    public class UI_Utils : MonoBehaviour
    {
        //----------------------------------------
        //-         VARIABLES
        //----------------------------------------

        private static Texture2D _whiteTexture;
        public static Texture2D WhiteTexture
        {
            get
            {
                // Created on first use; Unity's null check also recreates the texture if it was
                // destroyed.
                if (_whiteTexture == null)
                {
                    _whiteTexture = new Texture2D(1, 1);
                    _whiteTexture.SetPixel(0, 0, Color.white);
                    _whiteTexture.Apply();
                }

                return _whiteTexture;
            }
        }

        //----------------------------------------
        //-         METHODS
        //----------------------------------------

        public static void DrawScreenRect(Rect rect, Color color)
        {
            GUI.color = color;
            GUI.DrawTexture(rect, WhiteTexture);
            // Resets to white, not to the color that was set before the call.
            GUI.color = Color.white;
        }

        /// <summary>
        /// The four strips lie inside rect and overlap at the corners. Rect (10,10,100,50) with
        /// thickness 2 gives top (10,10,100,2), left (10,10,2,50), right (108,10,2,50) and bottom
        /// (10,58,100,2).
        /// </summary>
        public static void DrawScreenRectBorder(Rect rect, float thickness, Color color)
        {
            // Top
            DrawScreenRect(new Rect(rect.xMin, rect.yMin, rect.width, thickness), color);
            // Left
            DrawScreenRect(new Rect(rect.xMin, rect.yMin, thickness, rect.height), color);
            // Right
            DrawScreenRect(new Rect(rect.xMax - thickness, rect.yMin, thickness, rect.height), color);
            // Bottom
            DrawScreenRect(new Rect(rect.xMin, rect.yMax - thickness, rect.width, thickness), color);
        }

        public static Rect GetScreenRect(Vector3 screenPosition1, Vector3 screenPosition2)
        {
            // Move origin from bottom left to top left
            screenPosition1.y = Screen.height - screenPosition1.y;
            // With Screen.height 1080, points (100,200) and (300,50) become y 880 and 1030. That
            // gives a rect from (100,880) to (300,1030), whichever point came first.
            screenPosition2.y = Screen.height - screenPosition2.y;
            // Calculate corners
            var topLeft = Vector3.Min(screenPosition1, screenPosition2);
            var bottomRight = Vector3.Max(screenPosition1, screenPosition2);
            // Create Rect
            return Rect.MinMaxRect(topLeft.x, topLeft.y, bottomRight.x, bottomRight.y);
        }
    }
}
