/*
 * Sets the isEmerged flag in the emerge platform's data to the value captured at construction.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectEmergePlatformEmerge : GameEffectItem<EmergePlatform>
	{
		private bool emerge;

		public GameEffectEmergePlatformEmerge(EmergePlatform platform, bool emerge) : base(platform)
		{
			this.emerge = emerge;
		}

		public override void Apply()
		{
			item.data.isEmerged = emerge;
		}
	}
}
