/*
 * Base for actions on the player: on start it reads the Player from the NodePlayer component of
 * the shared player GameObject, which must be set.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Entities;

namespace BehaviorDesigner.Runtime.Mechanicus
{
	[TaskCategory("Mechanicus")]
	public abstract class ActionPlayer : ActionTask
	{
		public SharedGameObject sharedNodePlayer;
		protected NodePlayer nodePlayer;
		protected Player player;

		public override void OnStart()
		{
			base.OnStart();
			player = sharedNodePlayer.Value.GetComponent<NodePlayer>().data.player;
		}
	}
}
