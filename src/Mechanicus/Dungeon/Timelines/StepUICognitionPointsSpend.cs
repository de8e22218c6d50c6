/*
 * Timeline step that updates both cognition gauges, battle and exploration, for one player node
 * when started. Each gauge whose game object is active in the hierarchy receives Spend with the
 * stored amount; an inactive gauge is instead set directly to the player's current tacticalPoint.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICognitionPointsSpend : StepItem<NodePlayer>
	{
		private int cognitionPoints;

		public StepUICognitionPointsSpend(NodePlayer nodePlayer, int cognitionPoints) : base(nodePlayer)
		{
			this.cognitionPoints = cognitionPoints;
		}

		public override void Start()
		{
			UICognitionGaugeBattle cognitionGaugeBattle = UIManager.GetUI<UICognitionGaugeBattle>();
			if (cognitionGaugeBattle.gameObject.activeInHierarchy)
			{
				cognitionGaugeBattle.Spend(cognitionPoints);
			}
			else
			{
				// On this branch the stored amount is not used; the absolute count comes from the
				// player's data.
				cognitionGaugeBattle.SetValue(item.data.tacticalPoint);
			}

			UICognitionGaugeExplo cognitionGaugeExplo = UIManager.GetUI<UICognitionGaugeExplo>();
			if (cognitionGaugeExplo.gameObject.activeInHierarchy)
			{
				cognitionGaugeExplo.Spend(cognitionPoints);
			}
			else
			{
				cognitionGaugeExplo.SetValue(item.data.tacticalPoint);
			}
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
