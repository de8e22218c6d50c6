/*
 * Aggro buff that holds two armor values and a circular area whose range runs from 0 to
 * aggroRange. It hands out TaskBuffAggroAdd when the buff is added and TaskBuffAggroRemove when it
 * is removed.
 */
using ZenveVik.Utils;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffAggro : Buff, IBuffSingleton, IBuffTriggerAdd, IBuffTriggerRemove, IBuff
	{
		[SerializeField]
		private float aggroRange;

		public int armorPhysical;

		public int armorEnergic;

		/// <summary>
		/// Created on the first GetArea call and reused after that; Clone does not set it.
		/// </summary>
		private AreaRangeCircle area;

		public override object Clone()
		{
			BuffAggro buffAggro = (BuffAggro)base.Clone();
			buffAggro.aggroRange = aggroRange;
			buffAggro.armorPhysical = armorPhysical;
			buffAggro.armorEnergic = armorEnergic;
			return buffAggro;
		}

		public AreaRange GetArea()
		{
			if (area == null)
			{
				area = new AreaRangeCircle();
				area.Initialize(GetRange);
			}
			return area;
		}

		/// <summary>
		/// Ignores its argument and reads aggroRange at call time; with aggroRange 3 it returns Min
		/// 0, Max 3.
		/// </summary>
		private ValueRangeFloat GetRange(ValueRangeFloat range)
		{
			return new ValueRangeFloat
			{
				Min = 0f,
				Max = aggroRange
			};
		}

		ITaskBuff IBuffTriggerAdd.GetTask()
		{
			return new TaskBuffAggroAdd();
		}

		ITaskBuff IBuffTriggerRemove.GetTask()
		{
			return new TaskBuffAggroRemove();
		}
	}
}
