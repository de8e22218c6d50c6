/*
 * Holds the per-node data for a moveable fireball. Setup copies the name key and sets the
 * inherited noosphere flags, and Initialize gives the node an empty buff container. Unlike the
 * C'tan and the Cryptek, it has no tactical point fields.
 */
namespace Mechanicus.Dungeon.Entities
{
	[System.Serializable]
	public class NodeNecronCtanFireballMoveableData : NodeControllableData<Mechanicus.Data.Entities.NecronCtanFireballMoveableDataBase, NodeNecronCtanFireballMoveable, Mechanicus.Data.Entities.NecronCtanFireballMoveable, NodeNecronCtanFireballMoveableData>
	{

		string unitName;
		public Mechanicus.Dungeon.Data.Buffs.BuffContainer buffs = new Mechanicus.Dungeon.Data.Buffs.BuffContainer();

		protected override void Inject (NodeNecronCtanFireballMoveableData oldData, NodeNecronCtanFireballMoveableData newData)
		{
			newData.unitName = oldData.unitName;
		}

		public override void Setup (Mechanicus.Data.Entities.NecronCtanFireballMoveable entity)
		{
			base.Setup (entity);

			this.unitName = entity.baseData.unitName;

			// These inherited flags are set to true for every fireball, whatever entity is passed
			// in.
			hasBeenInWeakNoosphere = true;
			hasBeenInWeakNoosphere = true;

			inMainNoosphereRange = true;
			inWeakNoosphereRange = true;
		}

		public override void Initialize (NodeNecronCtanFireballMoveable node)
		{
			base.Initialize (node);

			this.buffs = new Mechanicus.Dungeon.Data.Buffs.BuffContainer();
		}

		public string GetName()
		{
			return I2.Loc.LocalizationManager.GetTranslation(this.unitName, true, 0, true, false, null, null);
		}
	}

}
