/*
 * A stationary arc that is stretched between its position and its destination. It is ended by the
 * duration timer, not by arrival.
 */
using ZenveVik.TimeManager;
using DG.Tweening;
using UnityEngine;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Vfxs{
	public class VFXArcPistolArc:VFXProjectile{
		public override void SetDestination(Vector3 destination){
			base.SetDestination(destination);
			// Z scale grows with distance. A destination 19.502 units away gives a scale of 2.
			transform.localScale = new Vector3(1, 1, Vector3.Distance(destination, transform.position) / 9.751f);
		}

		protected override void LaunchProjectile(){ }

		protected override void ProjectileEnd(){ }

		/// <summary>
		/// Restores the timed end that VFXProjectile disables.
		/// </summary>
		protected override void DefineEnd(){
			TimeManager.Delay(duration, End);
		}
	}
}
