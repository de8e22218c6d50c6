/*
 * Timeline step that starts a phase shift on a node's Necron material renderer, optionally with
 * sound; Update returns true at once, so the step does not wait out the shift's duration.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronsPhaseShifting : StepItem<Node>{
        private float duration;

        private float targetValue;

        private readonly bool sound;

        public StepNodeNecronsPhaseShifting(Node node, float duration, float targetValue, bool sound = true) : base(node){
            this.duration = duration;
            this.targetValue = targetValue;
            this.sound = sound;
        }

        public override void Start(){
            if (sound){
                // Target values of 1 or more play the OUT pair and anything lower plays the IN
                // pair, e.g. 1 or 1.5 gives OUT while 0 or 0.99 gives IN.
                if (targetValue >= 1){
                    item.gameObject.SafePlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/M_Anim_Perso_VFX_Teleportation_OUT");
                    item.gameObject.SafePlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/M_Anim_Perso_VFX_Teleportation_OUT_REVERB_2D");
                }
                else{
                    item.gameObject.SafePlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/M_Anim_Perso_VFX_Teleportation_IN");
                    item.gameObject.SafePlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/M_Anim_Perso_VFX_Teleportation_IN_REVERB_2D");
                }
            }

            // The renderer is looked up here at Start, not in the constructor, and runs with or
            // without sound.
            item.nodeRenderer.Get<NodeRendererMaterialNecron>().PhaseShift(duration, targetValue);
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
