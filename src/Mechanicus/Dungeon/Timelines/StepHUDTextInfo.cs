/*
 * Steps that add and remove a text-info widget in a UIHudContainer, keyed by an id. The add step
 * adds the prefab through the container at a world point with the given camera. If the result has
 * a HUDTextInfo component, it hides it and shows only the non-empty lines, all in one color. The
 * remove step drops the entry with the same id; both complete on their first Update.
 */
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDTextInfoAdd : Step
    {
        private GameObject prefab;
        private UIHudContainer hudContainer;
        private Vector3 targetToFollow;
        private Camera hudCamera;
        private object id;
        private string line1;
        private string line2;
        private Color? color;

        public StepHUDTextInfoAdd(GameObject prefab, UIHudContainer hudContainer, Vector3 targetToFollow,Camera hudCamera,object id, string line1, string line2 = null)
        {
            this.prefab = prefab;
            this.hudContainer = hudContainer;
            this.targetToFollow = targetToFollow;
            this.hudCamera = hudCamera;
            this.id = id;
            this.line1 = line1;
            this.line2 = line2;
        }

        /// <summary>
        /// Optional; when it is not called, Start falls back to white.
        /// </summary>
        public StepHUDTextInfoAdd SetColor(Color color)
        {
            this.color = color;
            return this;
        }

        public override void Start()
        {
            // color is nullable so an unset value can be told apart from an explicit one; the
            // white default is written back into the field.
            if (color == null) color = Color.white;
            
            var hud = hudContainer.Add(prefab, targetToFollow,hudCamera, id);
            var hudTextInfo = hud.GetComponent<HUDTextInfo>();
            // A prefab without HUDTextInfo is still added to the container but gets no text.
            if (hudTextInfo != null)
            {
                // The widget is hidden first so that only the lines set below get shown.
                hudTextInfo.Hide();
                
                if (!string.IsNullOrEmpty(line1))
                {
                    hudTextInfo.SetLine1(line1, color.Value);
                    hudTextInfo.ShowLine1(-1);
                }
                if(!string.IsNullOrEmpty(line2))
                {
                    hudTextInfo.SetLine2(line2, color.Value);
                    hudTextInfo.ShowLine2(-1);
                }
            }
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }

    public class StepHUDTextInfoRemove : Step
    {
        private UIHudContainer hudContainer;
        private object id;

        public StepHUDTextInfoRemove(UIHudContainer hudContainer, object id)
        {
            this.hudContainer = hudContainer;
            this.id = id;
        }

        public override void Start()
        {
            hudContainer.Remove(id);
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
