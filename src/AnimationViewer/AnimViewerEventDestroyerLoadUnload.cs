/*
 * Switches a Necron Destroyer's weapon on its renderer without touching the animator. heavy
 * selects the heavy renderer component, and load chooses LoadWeapon over UnloadWeapon. The step
 * finishes without waiting, so the entity's loop moves on almost at once.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    public class AnimViewerEventDestroyerLoadUnload : AnimViewerEvent
    {
        /// <summary>
        /// The constructor leaves both flags false, which selects UnloadWeapon on the non-heavy
        /// renderer.
        /// </summary>
        public bool load;
        public bool heavy;

        public AnimViewerEventDestroyerLoadUnload(string showName) : base(showName) { }

        public override IEnumerator PlayEvent(Mechanicus.Dungeon.Entities.Node node, Animator animator)
        {
            if (!heavy)
            {
                if (load)
                {
                    node.nodeRenderer.Get<Mechanicus.Dungeon.Entities.NodeRendererMaterialNecronDestroyer>().LoadWeapon();
                }
                else
                {
                    node.nodeRenderer.Get<Mechanicus.Dungeon.Entities.NodeRendererMaterialNecronDestroyer>().UnloadWeapon();
                }
            }
            else
            {
                if (load)
                {
                    node.nodeRenderer.Get<Mechanicus.Dungeon.Entities.NodeRendererMaterialNecronDestroyerHeavy>().LoadWeapon();
                }
                else
                {
                    node.nodeRenderer.Get<Mechanicus.Dungeon.Entities.NodeRendererMaterialNecronDestroyerHeavy>().UnloadWeapon();
                }
            }
            yield break;
        }

        /// <summary>
        /// AnimViewerEntity.PlayEvent finds this step through the name "Load/Unload".
        /// </summary>
        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add("Load/Unload");
            return list;
        }
    }
}
