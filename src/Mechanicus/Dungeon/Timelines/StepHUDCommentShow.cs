/*
 * Timeline step that plays a queued list of comment sentences on the node's comment HUD and
 * reports completion only once that playback ends. Sentences are added with AddSentence before
 * Start; Start fetches the HUD and starts a coroutine on the node's Get object, which yields on
 * the HUD's Show and then sets the flag that Update returns.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDCommentShow : StepItem<INode>
    {
        bool isComplete = false;
        HUDComment hud;
        readonly List<HUDCommentSentence> sentences = new List<HUDCommentSentence>();

        public StepHUDCommentShow(INode node) : base(node)
        {
        }

        public override void Start()
        {
            hud = item.Get().Hud.GetHud<HUDComment>();
            item.Get().StartCoroutine(ShowComment());
        }

        public StepHUDCommentShow AddSentence(string text, float duration)
        {
            sentences.Add(new HUDCommentSentence(text, duration));
            return this;
        }

        IEnumerator ShowComment()
        {
            // The list is copied to an array when the coroutine begins, so sentences added later
            // are not shown.
            yield return hud.Show(sentences.ToArray());
            isComplete = true;
        }

        public override bool Update(float deltaTime)
        {
            return isComplete;
        }
        
        public override void End() {}
    }
}
