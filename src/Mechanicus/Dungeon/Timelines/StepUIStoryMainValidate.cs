/*
 * Timeline step that calls Validate on the dungeon story dialog when it starts. It finishes
 * immediately because Update always returns true.
 */
using Mechanicus.ArkMechanicus.UI;
using static Mechanicus.ArkMechanicus.UI.StoryManager;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using TMPro;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public  class StepUIStoryMainValidate : Step
	{
		public StepUIStoryMainValidate()
		{

		}
		public override void Start()
		{
			UIManager.GetUI<UIDungeonDialogStoryManager>().Validate();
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
