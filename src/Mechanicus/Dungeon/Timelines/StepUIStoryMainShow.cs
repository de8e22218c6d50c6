/*
 * Timeline step that passes a list of story messages to the dungeon story dialog and then waits.
 * Update returns false until the dialog calls StoryEnded, which sets the ended flag.
 */
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.UI;
using static Mechanicus.ArkMechanicus.UI.StoryManager;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using TMPro;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUIStoryMainShow : Step
	{
		private List<StoryMessage> messages;
		private bool ended;
		public StepUIStoryMainShow(List<StoryMessage> messages)
		{
			this.messages = messages;
		}
		public override void Start()
		{
			UIManager.GetUI<UIDungeonDialogStoryManager>().StartStory(messages, StoryEnded);
		}
	
		public override bool Update(float deltaTime)
		{
			return ended;
		}
	
		public override void End()
		{

		}
	
		private void StoryEnded()
		{
			ended = true;
		}
	}
}
