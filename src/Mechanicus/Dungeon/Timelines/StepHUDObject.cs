/*
 * Steps that place and remove a prefab-based object in the world HUD through HUDObject, keyed by
 * an arbitrary id. The show step passes prefab, position, lookAt and scale in one call, and a hide
 * step built with the same id targets that object. Both complete on their first Update.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepHUDObjectHide : Step
	{
		private readonly object id;

		public StepHUDObjectHide(object id)
		{
			this.id = id;
		}

		public override void Start()
		{
			HUDManager.HUDWorld.GetHud<HUDObject>().Hide(id);
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{

		}
	}

	public class StepHUDObjectShow : Step
	{
		private readonly object id;
		private readonly GameObject prefab;
		private readonly Vector3 position;
		private readonly Vector3 lookAt;
		private readonly Vector3 scale;
		private readonly bool refresh;
        
		public StepHUDObjectShow(object id, GameObject prefab, Vector3 position, Vector3 lookAt, Vector3 scale)
		{
			this.id = id;
			this.prefab = prefab;
			this.position = position;
			this.lookAt = lookAt;
			this.scale = scale;
		}

		public override void Start()
		{
			HUDManager.HUDWorld.GetHud<HUDObject>().Show(id, prefab, position, lookAt, scale);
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
