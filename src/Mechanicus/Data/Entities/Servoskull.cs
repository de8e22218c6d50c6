/*
 * Declares the servoskull entity, which can be built empty or from a ServoskullDataBase. During
 * setup it hands itself to its node's data, and it exposes its node and its name.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities {
	public class Servoskull : Entity<ServoskullDataBase, NodeServoskull> {
		public Servoskull() {

		}

		/// <summary>
		/// Stores the given asset in refData and does nothing else.
		/// </summary>
		public Servoskull(ServoskullDataBase refData) {
			this.refData = refData;
		}

		protected override void SetupEntity() {
			
		}

		protected override void SetupData() {
			Node.data.Setup(this);
		}

		public override void RefreshData() {

		}

		/// <summary>
		/// Returns the same Node that SetupData uses.
		/// </summary>
		public NodeServoskull GetNodeServoskull() {
			return Node;
		}
		
		public override string GetName() {
			return baseData.unitName;
		}
	}
}
