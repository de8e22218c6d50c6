/*
 * Drives a death and revive effect on a node. Initialize takes the effect from the VFX library,
 * parents it under this renderer and hides it. Dead shows and plays it, and Revive stops it.
 * Initialize must run before Dead or Revive, because both use the vfx field that it sets.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.Utils.Fmod;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererNecronRevivable : NodeRenderer3DType
    {
        VFX vfx;

        public override void Initialize(NodeRenderer3D nodeRenderer)
        {
            base.Initialize(nodeRenderer);
            this.vfx = VFXManager.Get<VFX>(this.GetVfx());
            this.vfx.transform.SetParent(this.transform);
            this.vfx.SetPosition(Vector3.zero, Vector3.up, false);
            this.vfx.gameObject.SetActive(false);
            var node = nodeRenderer.GetComponent<INode>();
            // Without an INode on the renderer, the effect stays at the renderer origin at its own
            // scale. Otherwise it moves to the node's centre offset and is scaled by node size, so
            // size 2 doubles it.
            if (node == null) return;
            this.vfx.SetPosition(node.Get().GetCenterOffset(), Vector3.up, false);
            this.vfx.transform.localScale = Vector3.one * node.GetSize();
        }

        public void Dead()
        {
            this.vfx.gameObject.SetActive(true);
            this.vfx.Play();
        }

        public void Revive()
        {
            this.vfx.Stop(-1f);
        }

        VFX GetVfx()
        {
            return AssetLibrary.Get<VFXLibrary>().necronDeathReviveState;
        }
    }
}
