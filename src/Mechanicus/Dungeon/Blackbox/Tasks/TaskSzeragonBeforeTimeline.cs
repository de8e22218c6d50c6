/*
 * Before the Szaregon cinematic, updates the room for each lord whose node search returns null:
 * that lord's door emission is set to zero and its listed objects are deactivated. The Neftusk
 * branch also disables every alive pillar and sets its health to zero. If all five lords,
 * including Ubjao, which has no door here, return null, the room's start timeline is cleared. The
 * work runs at once, and the coroutine yields nothing.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSzeragonBeforeTimeline : Task, ITaskTriggerable
    {
        /// <summary>
        /// All door and list references are optional; a null door skips that lord's whole branch
        /// even if the lord is gone, while a null list only skips the hiding.
        /// </summary>
        [SerializeField] private Renderer doorEkropis;
        [SerializeField] private List<GameObject> ekropisObjectsToHide;
        [SerializeField] private Renderer doorMhelob;
        [SerializeField] private List<GameObject> mhelobObjectsToHide;
        [SerializeField] private Renderer doorNeftusk;
        [SerializeField] private List<GameObject> neftuskObjectsToHide;
        [SerializeField] private Renderer doorAgrolekh;
        [SerializeField] private List<GameObject> agrolekhObjectsToHide;

        public TaskSzeragonBeforeTimeline()
        {
        }

        public override IEnumerator Execute()
        {
            INode lordEkropis = SearchINodeDestroyableFactory.GetNodeLordEkropis();
            INode lordAgrolekh = SearchINodeDestroyableFactory.GetNodeLordAgrolekh();
            INode lordNeftusk = SearchINodeDestroyableFactory.GetNodeLordNeftusk();
            INode lordMhelob = SearchINodeDestroyableFactory.GetNodeLordMhelob();
            INode lordUbjao = SearchINodeDestroyableFactory.GetNodeLordUbjao();

            if (doorEkropis != null && lordEkropis == null)
            {
                // Reading Renderer.material gives this renderer its own material instance, so
                // zeroing the emission changes only this door.
                doorEkropis.material.SetFloat("_EmissionIntensity", 0);

                if (ekropisObjectsToHide != null)
                {
                    foreach (var obj in ekropisObjectsToHide)
                    {
                        obj.SetActive(false);
                    }
                }
            }

            if (doorAgrolekh != null && lordAgrolekh == null)
            {
                doorAgrolekh.material.SetFloat("_EmissionIntensity", 0);

                if (agrolekhObjectsToHide != null)
                {
                    foreach (var obj in agrolekhObjectsToHide)
                    {
                        obj.SetActive(false);
                    }
                }
            }

            if (doorNeftusk != null && lordNeftusk == null)
            {
                doorNeftusk.material.SetFloat("_EmissionIntensity", 0);

                if (neftuskObjectsToHide != null)
                {
                    foreach (var obj in neftuskObjectsToHide)
                    {
                        obj.SetActive(false);
                    }
                }

                // Pillars are picked out by a type test from all active alive destroyables;
                // anything else in the list is left untouched.
                var list = SearchINodeDestroyableFactory.GetAllActiveAlive();
                foreach (INodeDestroyable nodeDestroyable in list)
                {
                    NodeNeftuskPillar neftuskPillar = nodeDestroyable as NodeNeftuskPillar;
                    if (neftuskPillar != null)
                    {
                        neftuskPillar.Model.Disable();
                        neftuskPillar.data.life.Set(EntityLife.TYPE.HEALTH, 0);
                    }
                }
            }

            if (doorMhelob != null && lordMhelob == null)
            {
                doorMhelob.material.SetFloat("_EmissionIntensity", 0);

                if (mhelobObjectsToHide != null)
                {
                    foreach (var obj in mhelobObjectsToHide)
                    {
                        obj.SetActive(false);
                    }
                }
            }

            // Ubjao is checked only here, so while that lord's node is still found the start
            // timeline is kept, even when every door has been dimmed.
            if (lordEkropis == null && lordAgrolekh == null && lordUbjao == null && lordNeftusk == null && lordMhelob == null)
            {
                BattleManager.room.timelineStart = null;
            }

            yield break;
        }
    }
}
