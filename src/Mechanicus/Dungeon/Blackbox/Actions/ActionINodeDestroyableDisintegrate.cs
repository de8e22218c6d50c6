/*
 * Disintegration of a destroyable node, in three classes. The abstract base leaves both hooks
 * empty. The default subclass makes the node walkable and queues visual steps that end with every
 * child object hidden. The factory adds no effects or steps of its own and only asks the node for
 * its own disintegrate action, so each node type can supply a different subclass.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Both hooks are empty, so a subclass that overrides neither adds no game effects and no
    /// steps.
    /// </summary>
    public abstract class ActionINodeDestroyableDisintegrate : ActionItem<INodeDestroyable>
    {
        protected ActionINodeDestroyableDisintegrate(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
        }

        public override void ManageGameEffects()
        {
            
        }

        public override void ManageSteps()
        {
            
        }
    }

    public class ActionINodeDestroyableDisintegrateDefault : ActionINodeDestroyableDisintegrate
    {
        public ActionINodeDestroyableDisintegrateDefault(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
        }

        public override void ManageGameEffects()
        {
            // Applies the walkable effect with both flags true. Knockout and revive pass false as
            // the first flag instead.
            Apply(new GameEffectINodeWalkable(item, true, true));
        }

        public override void ManageSteps()
        {
            bool animation = true;

            // Scarabs and both fireball kinds skip the phase-shift VFX and its wait. The moveable
            // fireball gets its own death sequence further down.
            if (item is NodeScarabs || item is NodeNecronCtanFireballMoveable || item is NodeNecronCtanFireballStatic)
            {
                animation = false;
            }

            if (animation)
            { 
                // The VFX is parented to this pivot. It defaults to the node's own transform and
                // is replaced by GetPivot only when that returns non-null.
                var pivot = item.Get().transform;

                if (item.GetPivot() != null)
                {
                    pivot = item.GetPivot();
                }

                // The renderer's center transform is the preferred spawn anchor. Without it, the
                // VFX spawns at the node's computed center position.
                if (item.GetNodeRenderer().centerTransform != null)
                {
                    AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().phaseShifting, item.GetNodeRenderer().centerTransform).SetParent(pivot));
                }
                else
                {
                    AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().phaseShifting, item.GetCenterPosition()).SetParent(pivot));
                }

                // Only nodes whose renderer holds a Necron material get the phase-shifting death
                // step. Its duration of 2 matches the wait queued right after it.
                if (item.Get().nodeRenderer.Get<NodeRendererMaterialNecron>() != null)
                {
                    AppendStep(new StepNodeNecronsPhaseShiftingDeath(item.Get(), 2));
                }

                AppendStep(new StepWait(2));
            }
            
            // Animation is already false for this type, so this sound, prop-destroyed VFX, scale
            // to zero over 0.3 and wait of 2 replace the phase shift.
            if (item is NodeNecronCtanFireballMoveable)
            {
                AppendStep(new StepFmodEventPlayOneShot("event:/ANIMATIONS_PERSONNAGES/FIREBALL_MOVEABLE/M_Anim_FireballMoveable_Death"));
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().necronPropDestroyed, item.GetCenterPosition()));
                AppendStep(new StepGameObjectScale(item.Get().gameObject, UnityEngine.Vector3.zero, 0.3f));
                AppendStep(new StepWait(2));
            }
            
            // Runs for every node type after any animation steps. Enumerating a Transform visits
            // only direct children, and the node's own GameObject is not hidden.
            foreach (UnityEngine.Transform child in item.Get().transform)
            {
                AppendStep(new StepGameObjectHide(child.gameObject));
            }
        }
    }

    /// <summary>
    /// Resolves the concrete action through GetActionDisintegrate on the node.
    /// </summary>
    public class ActionINodeDestroyableDisintegrateFactory : ActionItem<INodeDestroyable>, IActionFactory<ActionINodeDestroyableDisintegrate>
    {
        public ActionINodeDestroyableDisintegrateFactory(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
            
        }

        public override void ManageGameEffects()
        {
            
        }

        public override void ManageSteps()
        {
            
        }

        ActionINodeDestroyableDisintegrate IActionFactory<ActionINodeDestroyableDisintegrate>.GetAction()
        {
            return item.GetActionDisintegrate();
        }

        /// <summary>
        /// Explicit interface members can't be called on the class itself, so the cast is needed to
        /// reach the generic GetAction.
        /// </summary>
        Action IActionFactory.GetAction()
        {
            return (this as IActionFactory<ActionINodeDestroyableDisintegrate>).GetAction();
        }
    }
}
