/*
 * Grants a fixed XP amount to a techpriest through a game effect applied in ManageGameEffects; no
 * visual steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionNodeTechpriestXpAdd : ActionItem<NodeTechpriest>
	{
		private int xp;

		public ActionNodeTechpriestXpAdd(NodeTechpriest nodeTechpriest, int xp) : base(nodeTechpriest)
		{
			this.xp = xp;
		}

		override public void ManageGameEffects()
		{
			Apply(new GameEffectNodeTechpriestXpAdd(item, xp));
		}

		override public void ManageSteps()
		{
		}
	}
}
