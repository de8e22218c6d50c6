/*
 * Steps that show and hide shapes in the world HUD's HUDShape widget, keyed by an id.
 * StepHUDShapeShow forwards its captured data, including an optional parent, in Start.
 * StepHUDShapeMovementShow runs that same show first and then looks the renderer up by id. It
 * animates the renderer growing from zero and, for grid shapes, sets a shader offset derived from
 * the shape's bounding box. Each step completes on its first Update.
 */
using ZenveVik.Shape;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.HUD;
using UnityEngine;
using DG.Tweening;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDShapeHide : Step
    {
        private readonly object id;

        public StepHUDShapeHide(object id)
        {
            this.id = id;
        }

        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDShape>().Hide(id);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {

        }
    }
    public class StepHUDShapeMovementShow : StepHUDShapeShow
    {
        public StepHUDShapeMovementShow(object id,GameObject prefab, IShape shapeData, Vector3 position, Vector3 lookAt, bool refresh = false)
            :base(id, prefab, shapeData, position, lookAt, refresh)
        {
            
        }
        
        public override void Start()
        {
            // The plain show runs first so that the lookup by the same id below can find the
            // shape's renderer; a null result ends the setup there.
            base.Start();

            var iRenderer = HUDShape.Get(id);
            if (iRenderer == null) return;

            var renderer = iRenderer.GetMeshRenderer();
            renderer.transform.localScale = Vector3.zero;
            // DOTween grows the mesh from zero to full scale over 0.1 s with an OutExpo ease,
            // after a 0.25 s delay.
            renderer.transform.DOScale(Vector3.one, 0.1f).SetEase(Ease.OutExpo).SetDelay(0.25f);
            
            if (!(shapeData is IShapeGrid shapeGrid)) return;
            
            // The bounds start at +/- infinity so the first node sets both corners. Each node's x
            // and y form a 2D point that is later offset by position.x and position.z, so grid y
            // maps to world z.
            Vector2 minMax = Vector2.one * float.PositiveInfinity;
            Vector2 maxMax = Vector2.one * -float.PositiveInfinity;

            foreach (Vector3 node in shapeGrid.GetNodes())
            {
                Vector2 v = node;
                
                minMax.x = Mathf.Min(minMax.x, v.x);
                minMax.y = Mathf.Min(minMax.y, v.y);
                
                maxMax.x = Mathf.Max(maxMax.x, v.x);
                maxMax.y = Mathf.Max(maxMax.y, v.y);
            }
            minMax.x += position.x;
            minMax.y += position.z;
            maxMax.x += position.x;
            maxMax.y += position.z;
            
            // Example: node x from -1 to 3 and position.x 10 give min 9, max 13, width 4 and
            // center 11. The offset x is then (11 - 10) / 4 = 0.25, the center's distance from
            // position as a fraction of the box size.
            float width = Vector2.Distance(new Vector2(minMax.x, 0), new Vector2(maxMax.x, 0));
            float height = Vector2.Distance(new Vector2(0, minMax.y), new Vector2(0, maxMax.y));
            Vector2 center = new Vector2((minMax.x + width/2), (minMax.y + height/2));
            Vector2 novoOffset = new Vector2((center.x - position.x) / width, (center.y - position.z) / height);
            
            renderer.material.SetVector("_CircleOffset", novoOffset);
        }
    }
    public class StepHUDShapeShow : Step
    {
        protected readonly object id;
        protected readonly GameObject prefab;
        protected readonly IShape shapeData;
        protected readonly Vector3 position;
        protected readonly Vector3 lookAt;
        protected readonly bool refresh;
        protected Transform parent;

        public StepHUDShapeShow(object id, GameObject prefab, IShape shapeData, Vector3 position, Vector3 lookAt, bool refresh = false)
        {
            this.id = id;
            this.prefab = prefab;
            this.shapeData = shapeData;
            this.position = position;
            this.lookAt = lookAt;
            this.refresh = refresh;
        }

        public StepHUDShapeShow SetParent([CanBeNull] Transform value)
        {
            this.parent = value;
            return this;
        }
        
        public override void Start()
        {
            HUDManager.HUDWorld.GetHud<HUDShape>().Show(id, prefab, shapeData, position, lookAt, refresh, parent);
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
