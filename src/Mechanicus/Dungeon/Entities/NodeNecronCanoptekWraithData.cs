/*
 * Holds the per-node data for a Canoptek Wraith. Setup copies the localisation key from the
 * entity's base data and sets tactical points to one of one. Initialize gives the node an empty
 * buff container, and GetName turns the stored key into display text.
 */
namespace Mechanicus.Dungeon.Entities
{
	[System.Serializable]
	public class NodeNecronCanoptekWraithData : NodeControllableData<Mechanicus.Data.Entities.NecronCanoptekWraithDataBase, NodeNecronCanoptekWraith, Mechanicus.Data.Entities.NecronCanoptekWraith, NodeNecronCanoptekWraithData>
	{
		string unitName;
		public int tacticalPointMax;
		public int tacticalPoint;
		public Mechanicus.Dungeon.Data.Buffs.BuffContainer buffs = new Mechanicus.Dungeon.Data.Buffs.BuffContainer();

		/// <summary>
		/// This override carries only the name key from the old data to the new; tactical points
		/// and buffs are not copied here.
		/// </summary>
		protected override void Inject (NodeNecronCanoptekWraithData oldData, NodeNecronCanoptekWraithData newData)
		{
			newData.unitName = oldData.unitName;
		}

		public override void Setup (Mechanicus.Data.Entities.NecronCanoptekWraith entity)
		{
			base.Setup (entity);

			this.unitName = entity.baseData.unitName;
			this.tacticalPoint = 1;
			this.tacticalPointMax = 1;
		}

		public override void Initialize (NodeNecronCanoptekWraith node)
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
