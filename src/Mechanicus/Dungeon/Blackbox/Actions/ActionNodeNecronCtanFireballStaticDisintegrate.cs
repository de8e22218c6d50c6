/*
 * Presents a static fireball's disintegration. Each direct child of the node's object is hidden
 * one step at a time, and then the necron prop-destroyed VFX plays at the node's centre; game
 * effects are inherited unchanged.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCtanFireballStaticDisintegrate : ActionINodeDestroyableDisintegrate
    {
        NodeNecronCtanFireballStatic nodeNecronCtanFireballStatic;

        public ActionNodeNecronCtanFireballStaticDisintegrate(NodeNecronCtanFireballStatic nodeDestroyable) : base(
            nodeDestroyable)
        {
            nodeNecronCtanFireballStatic = nodeDestroyable;
        }

        public override void ManageSteps()
        {
            // Only direct children are iterated, so the root object stays active, and all the
            // child hides are queued before the VFX.
            foreach (Transform tr in item.Get().transform)
            {
                AppendStep(new StepGameObjectHide(tr.gameObject));
            }

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().necronPropDestroyed,
                item.GetCenterPosition()));
        }
    }
}
