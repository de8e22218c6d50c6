/*
 * Timeline step that sends one scarab model to a destination, then eases it to its local origin,
 * with a looping idle sound started at once and stored on the node's scarabsSFX list. The step
 * completes when the outbound tween ends.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using DG.Tweening;
using ZenveVik.Utils.Fmod;
using FMODUnity;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeScarabsExitSpyder : StepItem<NodeScarabs>{
        private GameObject itemScarabModel;
        private Vector3 destination;
        private float delay;
        private bool isComplete;

        public StepNodeScarabsExitSpyder(NodeScarabs node, GameObject itemScarabModel, Vector3 destination, float delay) : base(node){
            this.itemScarabModel = itemScarabModel;
            this.destination = destination;
            this.delay = delay;
        }

        public override void Start(){
            Debug.Log("START " + itemScarabModel);
            GameObject model = itemScarabModel;
            // SetSpeedBased turns the 2 into units per second, so a destination 6 units away takes
            // 3 s after the delay.
            itemScarabModel.transform.DOMove(destination, 2f, false).SetEase(Ease.InOutSine).SetDelay(delay).SetSpeedBased(true).OnComplete(() => { GoToDestination(model); });
            FmodEventInstance scarabs = new FmodEventInstance("event:/SFX/Character/Scarab/M_SFX_Char_Scarab_Idle_LOOP");
            try{
                RuntimeManager.AttachInstanceToGameObject(scarabs.eventInstance, SoundLibrary.attached.transform, new Rigidbody());
            }
            catch (System.Exception){ }

            item.scarabsSFX.Add(scarabs);
            scarabs.Start();
        }

        /// <summary>
        /// isComplete is set as the 1 s move to local zero starts, so the step does not wait for
        /// that move.
        /// </summary>
        private void GoToDestination(GameObject itemScarabModel){
            itemScarabModel.transform.DOLocalMove(Vector3.zero, 1f, false).SetEase(Ease.InOutSine);
            isComplete = true;
        }

        public override bool Update(float deltaTime){
            return isComplete;
        }

        public override void End(){ }
    }
}
