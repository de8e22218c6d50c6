/*
 * Declares an abstract inspector base shared by the emerge and flying platforms. It holds their
 * auto-execute settings, and PropertyOrder 50 draws these fields after the node field, which is
 * ordered at -1.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using UnityEngine;
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities {
	public abstract class PlatformDataMb : SerializedMonoBehaviour {
		[PropertyOrder(50)]
		public bool autoExecuteWhenEnterRoom = false;
		[PropertyOrder(50)]
		public List<int> autoExecuteAtFullTurns = new List<int>();
	}
}
