/*
 * Plays comment sentences as a coroutine. Show queues the given sentences, activates the panel,
 * and shows each sentence's text for its duration in order. It then hides the panel.
 * HUDCommentSentence is a fixed text-and-duration pair.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Utils.YieldInstruction;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDComment: HUDElement
    {
        [SerializeField] private Text txtComment;

        /// <summary>
        /// First-in, first-out, so sentences appear in the order they were passed.
        /// </summary>
        private Queue<HUDCommentSentence> sentencesQueue = new Queue<HUDCommentSentence>();
        public override void Hide()
        {
            gameObject.SetActive(false);
        }
        
        private void Show()
        {
            gameObject.SetActive(true);
        }

        public IEnumerator Show(params HUDCommentSentence[] sentences)
        {
            // With no sentences the coroutine ends at once, and the panel is neither activated nor
            // hidden.
            if (sentences.Length == 0)
            {
                yield break;
            }

            foreach (var sentence in sentences)
            {
                sentencesQueue.Enqueue(sentence);
            }
            
            Show();
            while (sentencesQueue.Count > 0)
            {
                // Yielding the nested enumerator makes a Unity coroutine wait for it, so each
                // sentence's wait ends before the next one is dequeued and overwrites the text.
                yield return ShowNextSentence();
            }

            Hide();
        }

        private IEnumerator ShowNextSentence()
        {
            var sentence = sentencesQueue.Dequeue();
            txtComment.text = sentence.GetText();

            // The text stays on screen until this wait, built from the sentence's duration,
            // completes.
            yield return new CustomWaitForSeconds(sentence.GetDuration());

        }
    }

    public class HUDCommentSentence
    {
        private string text;
        private float duration;

        public HUDCommentSentence(string text, float duration)
        {
            this.text = text;
            this.duration = duration;
        }

        public string GetText()
        {
            return text;
        }

        public float GetDuration()
        {
            return duration;
        }
    }
}
