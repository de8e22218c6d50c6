/*
 * Holds the per-node data for a Necron Cryptek. Setup copies the localisation key from the
 * entity's base data and sets tactical points to one of one. Initialize replaces the buff
 * container with an empty one, and GetName localises the key.
 */
namespace Mechanicus.Dungeon.Entities
{
	[System.Serializable]
	public class NodeNecronCryptekData : NodeControllableData<Mechanicus.Data.Entities.NecronCryptekDataBase, NodeNecronCryptek, Mechanicus.Data.Entities.NecronCryptek, NodeNecronCryptekData>
	{
		string unitName;
		public int tacticalPointMax;
		public int tacticalPoint;
		public Mechanicus.Dungeon.Data.Buffs.BuffContainer buffs = new Mechanicus.Dungeon.Data.Buffs.BuffContainer();

		/// <summary>
		/// Only unitName moves from the old data to the new here; tactical points and buffs are
		/// left as they are.
		/// </summary>
		protected override void Inject (NodeNecronCryptekData oldData, NodeNecronCryptekData newData)
		{
			newData.unitName = oldData.unitName;
		}

		public override void Setup (Mechanicus.Data.Entities.NecronCryptek entity)
		{
			base.Setup (entity);

			this.unitName = entity.baseData.unitName;
			this.tacticalPoint = 1;
			this.tacticalPointMax = 1;
		}

		public override void Initialize (NodeNecronCryptek node)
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
