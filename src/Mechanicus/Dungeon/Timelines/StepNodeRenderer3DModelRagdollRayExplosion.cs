/*
 * Timeline step that applies a ray explosion to the model at Start, with ray and strength fixed at
 * construction; strength defaults to GameConfig.RAGDOLL_BASE_PUSH_STRENGTH and Update is left to
 * the base step.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Engine3D;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeRenderer3DModelRagdollRayExplosion : StepItem<NodeRenderer3DModel>{
        private Ray ray;

        private float strength;

        public StepNodeRenderer3DModelRagdollRayExplosion(NodeRenderer3DModel nodeModel, Ray ray, float strength = GameConfig.RAGDOLL_BASE_PUSH_STRENGTH) : base(nodeModel){
            this.ray = ray;
            this.strength = strength;
        }
        
        public override void Start(){
            item.RayExplosion(ray, strength);
        }

        public override void End(){ }
    }
}
