/*
 * A single-instance buff holding serialized physical and energy armor amounts. It lazily builds
 * matching max-armor buffs: BuffUpdateArmorPhysicalMax and BuffUpdateArmorEnergicalMax. Both built
 * buffs take the guid buffServoskullRepairGuid from the BuffLibrary asset.
 */
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffServoskullRepair : Buff, IBuffSingleton {
		[SerializeField]
		private int nbArmorPhys;
		
		[SerializeField]
		private int nbArmorEner;
		
		/// <summary>
		/// Static, so one cached buff of each kind is shared by every instance and every clone.
		/// </summary>
		private static BuffUpdateArmorEnergicalMax buffArmorEnergetic;
		
		private static BuffUpdateArmorPhysicalMax buffArmorPhysic;
		
		public BuffServoskullRepair() {

		}

		public int GetNbArmorPhys() {
			return this.nbArmorPhys;
		}

		public int GetNbArmorEner() {
			return this.nbArmorEner;
		}
		
		/// <summary>
		/// Built once on the first call using that instance's nbArmorEner. Every later call, from
		/// any instance, returns that same object with its original value.
		/// </summary>
		public BuffUpdateArmorEnergicalMax GetBuffArmorEnergetic() {
			if (buffArmorEnergetic != null) {
				return buffArmorEnergetic;
			}
			
			buffArmorEnergetic = new BuffUpdateArmorEnergicalMax();
			buffArmorEnergetic.nbTurn = -1;
			buffArmorEnergetic.armorEnergical = this.nbArmorEner;
			buffArmorEnergetic.SetGuid(AssetLibrary.Get<BuffLibrary>().buffServoskullRepairGuid);
			
			return buffArmorEnergetic;
		}
		
		/// <summary>
		/// Same caching as the energy side: armorMelee comes from the first caller's nbArmorPhys.
		/// </summary>
		public BuffUpdateArmorPhysicalMax GetBuffArmorPhysic() {
			if (buffArmorPhysic != null) {
				return buffArmorPhysic;
			}
			
			buffArmorPhysic = new BuffUpdateArmorPhysicalMax();
			buffArmorPhysic.nbTurn = -1;
			buffArmorPhysic.armorMelee = this.nbArmorPhys;
			buffArmorPhysic.SetGuid(AssetLibrary.Get<BuffLibrary>().buffServoskullRepairGuid);
			
			return buffArmorPhysic;
		}

		/// <summary>
		/// Clone copies only the two amounts. The static cached buffs are not per-instance and stay
		/// shared.
		/// </summary>
		public override object Clone() {
			var buff = (BuffServoskullRepair)base.Clone();
			
			buff.nbArmorPhys = this.nbArmorPhys;
			buff.nbArmorEner = this.nbArmorEner;
			
			return buff;
		}
	}
}
