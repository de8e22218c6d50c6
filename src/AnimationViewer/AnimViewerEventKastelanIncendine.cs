/*
 * Wraps a range attack for a Kastelan robot. It turns the incendine combustor to -60° over 1 s,
 * runs the inherited range attack, then turns the combustor back to 0. In the OnStartVFX override,
 * it keeps the projectile container and starts a coroutine that re-aims it from the named renderer
 * point to 3 units ahead of the combustor. It also sweeps the combustor to +60° over 1.5 s, and
 * destroys the projectile when that sweep ends.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    public class AnimViewerEventKastelanIncendine : AnimViewerEventRangeAttack
    {

        private NodeKastelanRobot kastelan;
        private VFXProjectileContainer projectile;

        public AnimViewerEventKastelanIncendine(string showName, string nameBegin, float duration, string nameEnd) : base(showName, nameBegin, duration, nameEnd) { }

        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            kastelan = node.GetComponent<NodeKastelanRobot>();
            // The rotation tween and the 1 s wait have the same length, so the combustor is in
            // place before the attack starts.
            kastelan.incendineCombustor.DOLocalRotate(new Vector3(0, -60f, 0), 1f);
            yield return new WaitForSeconds(1f);
            yield return base.PlayEvent(node, animator);
            kastelan.incendineCombustor.DOLocalRotate(new Vector3(0, 0, 0), 1f);
        }

        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add("Kastelan Range");
            return list;
        }

        protected override IEnumerator OnStartVFX()
        {
            // The cast assumes the inherited vfx is a VFXProjectileContainer.
            projectile = (VFXProjectileContainer)vfx;
            parent.StartCoroutine(VFXDestination());

            kastelan.incendineCombustor.DOLocalRotate(new Vector3(0, 60f, 0), 1.5f).OnComplete(() =>
            {
                UnityEngine.Object.Destroy(projectile.gameObject);
                parent.StopCoroutine(VFXDestination());
            });
            yield break;
        }

        protected IEnumerator VFXDestination()
        {
            float time = 1.5f;
            // Steps 1000 times with a wait of 1.5/1000 s. The null check skips the update once the
            // projectile has been destroyed.
            for (int i = 0; i < 1000; i++)
            {
                if (projectile != null)
                {
                    projectile.SetPosition(kastelan.GetComponent<Node>().nodeRenderer.GetPoint(point_name), kastelan.incendineCombustor.transform.position+kastelan.incendineCombustor.forward*3f);
                }
                yield return new WaitForSeconds(time / 1000);
            }
        }
    }
}
