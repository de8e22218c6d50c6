/*
 * Timeline step that asks the tutorial story manager singleton to open a popup at the given screen
 * position. It passes along the messages, the tutorial state and the end callback. Whether the
 * popup actually opens is decided inside TryOpen. The step itself completes on its first update
 * and does not wait for the popup to close.
 */
using System;
using System.Collections.Generic;


using Mechanicus.ArkMechanicus.UI;
using static Mechanicus.ArkMechanicus.UI.StoryManager;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;

using TMPro;

using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

using static Mechanicus.ArkMechanicus.UI.UITutoStoryManager;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUITutorialPopup : Step
	{
		private readonly UITutoStoryManager.POSITION position;
		private readonly List<StoryMessage> messages;
		private readonly SaveDataArkMechanicusStory.TutorialState tutorialState;
		private readonly Action callbackEnd;


		public StepUITutorialPopup(UITutoStoryManager.POSITION position, List<StoryMessage> messages, SaveDataArkMechanicusStory.TutorialState tutorialState, Action callbackEnd)
		{
			this.position = position;
			this.messages = messages;
			this.tutorialState = tutorialState;
			this.callbackEnd = callbackEnd;
		}

		public override void Start()
		{
			UITutoStoryManager.Instance.TryOpen(position, messages, tutorialState, callbackEnd);
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{

		}
	}
}
