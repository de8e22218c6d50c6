/*
 * Timeline step that, on Start, calls Preview with the stored cognition amount on both the battle
 * and the exploration gauge, with no check of whether either gauge is active; Update always
 * returns true.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICognitionPointsPreview : StepItem<INodePlayer>
	{
		private int cognitionPoints;

		public StepUICognitionPointsPreview(INodePlayer nodePlayer, int cognitionPoints) : base(nodePlayer)
		{
			this.cognitionPoints = cognitionPoints;
		}

		public override void Start()
		{
			UIManager.GetUI<UICognitionGaugeBattle>().Preview(cognitionPoints);
			UIManager.GetUI<UICognitionGaugeExplo>().Preview(cognitionPoints);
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
