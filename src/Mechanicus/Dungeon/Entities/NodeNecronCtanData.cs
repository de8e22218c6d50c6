/*
 * Holds the per-node data for the C'tan. Setup copies the name key, the activation flag, both
 * fireball entities with their spawn counts and caps, and the fire-wave damage bounds from the
 * entity, and sets tactical points to one of one. Initialize replaces the buff container with an
 * empty one, and GetName localises the name key. Setup does not touch tauntIndex or liftStep.
 */
namespace Mechanicus.Dungeon.Entities
{
	[System.Serializable]
	public class NodeNecronCtanData : NodeControllableData<Mechanicus.Data.Entities.NecronCtanDataBase, NodeNecronCtan, Mechanicus.Data.Entities.NecronCtan, NodeNecronCtanData>
	{
		string unitName;
		public int tacticalPointMax;
		public int tacticalPoint;
		public int tauntIndex;
		/// <summary>
		/// NodeNecronCtan.IsDestroyable reads this flag; while it is false, the C'tan cannot be
		/// destroyed.
		/// </summary>
		public bool isActivated;
		public int liftStep;
		public Mechanicus.Data.Entities.NecronCtanFireballStatic fireballStaticEntity;
		public int nbFireballStaticToSpawn;
		public int nbFireballStaticMax;
		public Mechanicus.Data.Entities.NecronCtanFireballMoveable fireballMoveableEntity;
		public int nbFireballMoveableToSpawn;
		public int nbFireballMoveableMax;
		public int minDamageFireWave;
		public int maxDamageFireWave;
		public Mechanicus.Dungeon.Data.Buffs.BuffContainer buffs = new Mechanicus.Dungeon.Data.Buffs.BuffContainer();

		/// <summary>
		/// This override copies only unitName; the activation, fireball and fire-wave fields are
		/// not carried over here.
		/// </summary>
		protected override void Inject (NodeNecronCtanData oldData, NodeNecronCtanData newData)
		{
			newData.unitName = oldData.unitName;
		}

		public override void Setup (Mechanicus.Data.Entities.NecronCtan entity)
		{
			base.Setup (entity);

			this.unitName = entity.baseData.unitName;
			this.tacticalPoint = 1;
			this.tacticalPointMax = 1;
			this.isActivated = entity.isActivated;
			this.fireballStaticEntity = entity.fireballStaticEntity;
			this.nbFireballStaticToSpawn = entity.nbFireballStaticToSpawn;
			this.nbFireballStaticMax = entity.nbFireballStaticMax;
			this.fireballMoveableEntity = entity.fireballMoveableEntity;
			this.nbFireballMoveableToSpawn = entity.nbFireballMoveableToSpawn;
			this.nbFireballMoveableMax = entity.nbFireballMoveableMax;
			this.minDamageFireWave = entity.minDamageFireWave;
			this.maxDamageFireWave = entity.maxDamageFireWave;
		}

		public override void Initialize (NodeNecronCtan node)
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
