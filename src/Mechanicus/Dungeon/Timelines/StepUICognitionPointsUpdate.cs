/*
 * Timeline step that sets both the battle and the exploration cognition gauges to the player's
 * current tacticalPoint on Start, with no activity check and no delta; Update always returns true.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICognitionPointsUpdate : StepItem<NodePlayer>
	{
		public StepUICognitionPointsUpdate(NodePlayer nodePlayer) : base(nodePlayer)
		{
		}

		public override void Start()
		{
			UIManager.GetUI<UICognitionGaugeBattle>().SetValue(item.data.tacticalPoint);
			UIManager.GetUI<UICognitionGaugeExplo>().SetValue(item.data.tacticalPoint);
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
