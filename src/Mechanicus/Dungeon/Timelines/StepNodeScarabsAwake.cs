/*
 * Timeline step that raises the node's scarabs one after another and starts a looping idle sound
 * for each. Every scarab starts 0.5 below the node, rises to one unit above it over 1.25 s, then
 * eases to its local origin; the step completes when the last scarab finishes rising, before that
 * final move ends.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using DG.Tweening;
using ZenveVik.Utils.Fmod;
using FMODUnity;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeScarabsAwake : StepItem<NodeScarabs>{
        private bool isComplete;

        public StepNodeScarabsAwake(NodeScarabs node) : base(node){ }

        public override void Start(){
            int index = 0;
            foreach (GameObject scarabModel in item.GetScarabModels()){
                scarabModel.transform.position = item.transform.position + 0.5f * Vector3.down;

                float targetY = item.transform.position.y + Vector3.up.y;
                bool isLast = index == item.GetScarabModels().Count - 1;
                GameObject model = scarabModel;

                // Delays grow by 0.5 s per index, so with three scarabs the rises finish at 1.25,
                // 1.75 and 2.25 s; equal durations keep them in order, so the last to finish is
                // the one flagged isLast.
                scarabModel.transform.DOMoveY(targetY, 1.25f, false).SetEase(Ease.InOutSine).SetDelay(index * .5f).OnComplete(() => { GoToDestination(model, isLast); });
                index++;
                FmodEventInstance scarabs = new FmodEventInstance("event:/SFX/Character/Scarab/M_SFX_Char_Scarab_Idle_LOOP");
                // A failure to attach the sound is swallowed; the instance is still stored and
                // started below.
                try{
                    RuntimeManager.AttachInstanceToGameObject(scarabs.eventInstance, SoundLibrary.attached.transform, new Rigidbody());
                }
                catch (System.Exception){ }

                item.scarabsSFX.Add(scarabs);
            }

            foreach (FmodEventInstance scarabs in item.scarabsSFX){
                scarabs.Start();
            }
        }

        private void GoToDestination(GameObject itemScarabModel, bool isLast){
            itemScarabModel.transform.DOLocalMove(Vector3.zero, 1f, false).SetEase(Ease.InOutSine);
            isComplete = isLast;
        }

        public override bool Update(float deltaTime){
            return isComplete;
        }

        public override void End(){ }
    }
}
