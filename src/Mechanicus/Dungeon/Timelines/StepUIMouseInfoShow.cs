/*
 * Adds three coloured text lines to the mouse info UI and then shows it, all in Start. Update
 * returns true on its first call.
 */
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUIMouseInfoShow : Step
    {
        private readonly string line1;
        readonly Color colorLine1;
        private readonly string line2;
        readonly Color colorLine2;
        private readonly string line3;
        readonly Color colorLine3;

        /// <summary>
        /// Shared colour presets that callers can pass for a line. Because they are static and
        /// public, changing one affects every later use.
        /// </summary>
        public static Color infoColor = Color.white;
        
        public static Color errorColor = Color.red;

        /// <summary>
        /// Only line1 and its colour are required. line2 and line3 default to empty strings, and
        /// their colours default to default(Color), which is all zeros, or transparent black.
        /// </summary>
        public StepUIMouseInfoShow(string line1, Color colorLine1, string line2 = "", Color colorLine2 = default(Color), string line3 = "", Color colorLine3 = default(Color))
        {
            this.line1 = line1;
            this.line2 = line2;
            this.line3 = line3;
            
            this.colorLine1 = colorLine1;
            this.colorLine2 = colorLine2;
            this.colorLine3 = colorLine3;
        }
        
        public override void Start()
        {
            UIMouseInfo mouseInfo = UIManager.GetUI<UIMouseInfo>();
            // All three lines are added in order, even when a line is empty, and Show is called
            // only after the third.
            mouseInfo.AddLine(line1, colorLine1);
            mouseInfo.AddLine(line2, colorLine2);
            mouseInfo.AddLine(line3, colorLine3);
            mouseInfo.Show();
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
