/*
 * Animates a scarab model out of a NodeScarabs node. The model is placed just below the node,
 * rises after a delay, then slides to its parent's origin. Meanwhile a scarab sound instance is
 * started and stored on the node. The step stays open until the rise has finished.
 */
using System;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepNodeScarabsExitTrap : StepItem<NodeScarabs>
    {
        private readonly GameObject itemScarabModel;
        private readonly float delay;
        private bool isComplete = false;
        public StepNodeScarabsExitTrap(NodeScarabs node, GameObject itemScarabModel, Vector3 destination, float delay) : base(node)
        {
            this.itemScarabModel = itemScarabModel;
            this.delay = delay;
        }
        public override void Start()
        {
            // The model starts half a unit below the node and rises to one unit above it, because
            // Vector3.up.y is 1. For example, a node at y = 3 gives a start of y = 2.5 and a
            // target of y = 4.
            itemScarabModel.transform.position = item.transform.position + 0.5f * Vector3.down;
            float positionZ = item.transform.position.y + Vector3.up.y;
            Debug.Log("START " + itemScarabModel);
            GameObject model = itemScarabModel;
            // The rise takes 1.25 seconds after the given delay, and its completion callback
            // starts the final move.
            itemScarabModel.transform.DOMoveY(positionZ, 1.25f).SetEase(Ease.InOutSine).SetDelay(delay).OnComplete(()=>GoToDestination(model));
            
            var fmod = new FmodEventInstance("event:/SFX/Character/Scarab/M_SFX_Char_Scarab_Idle_LOOP");
            try
            {
                FMODUnity.RuntimeManager.AttachInstanceToGameObject(fmod.eventInstance, SoundLibrary.attached.transform,
                    new Rigidbody());
            }
            catch (Exception)
            {
            }

            // The running instance is kept in the node's scarabsSFX list; this step keeps no
            // reference to it.
            item.scarabsSFX.Add(fmod);
            fmod.Start();

        }
        
        private void GoToDestination(GameObject itemScarabModel)
        {
            itemScarabModel.transform.DOLocalMove(Vector3.zero, 1f).SetEase(Ease.InOutSine);
            // Completion is flagged as soon as the one-second local move starts, not when it ends.
            // Update therefore releases the timeline while the model is still sliding.
            isComplete = true;
        }

        public override bool Update(float deltaTime)
        {
            return isComplete;
        }
        public override void End()
        {
            
        }
    }
}
