/*
 * Timeline step that, on Start, hands its stored sequence of playable nodes to the characters UI's
 * SetCharacters. The constructor keeps the sequence reference as passed without copying or
 * enumerating it; Update always returns true.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICharactersSet : Step
	{
		private readonly IEnumerable<INodePlayable> nodePlayables;

		public StepUICharactersSet(IEnumerable<INodePlayable> nodePlayables)
		{
			this.nodePlayables = nodePlayables;
		}

		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UICharacters>().SetCharacters(nodePlayables);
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
