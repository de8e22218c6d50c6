using System;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Cutscenes
{
    /// <summary>
    /// One clip of a sequence: set up once by Initialize, then Begin plays OnBegin and OnEnd in
    /// turn and calls back. While it plays, OnUpdate runs every frame and Escape skips the whole
    /// sequence unless ManageSkip is overridden.
    /// </summary>
    public abstract class SequenceClip<T> : MonoBehaviour where T : Sequence
    {
        protected T sequence;

        private bool isPlaying;

        public void Initialize(T sequence)
        {
            this.sequence = sequence;
            OnInitialize();
        }

        public IEnumerator Begin(Action onEnd)
        {
            isPlaying = true;
            yield return OnBegin();
            yield return OnEnd();
            isPlaying = false;

            if (onEnd != null)
            {
                onEnd();
            }
        }

        private void Update()
        {
            if (!isPlaying)
            {
                return;
            }

            OnUpdate();
            ManageSkip();
        }

        private void OnDestroy()
        {
            OnDestroyed();
        }

        protected virtual void ManageSkip()
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                isPlaying = false;
                sequence.EndSkip();
            }
        }

        protected abstract void OnInitialize();

        protected abstract IEnumerator OnBegin();

        protected abstract IEnumerator OnEnd();

        protected virtual void OnUpdate()
        {
        }

        protected virtual void OnDestroyed()
        {
        }
    }
}
