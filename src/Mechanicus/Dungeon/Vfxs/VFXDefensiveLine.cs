/*
 * A line effect whose materials fade in on Play. When autoDestroy is set, End fades them out,
 * stops the particles and waits one more duration before the base end.
 */
using UnityEngine;
using DG.Tweening;
using ZenveVik.TimeManager;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Vfxs{
	public class VFXDefensiveLine:VFX {
		[SerializeField] LineRenderer lineRenderer;

		public VFXDefensiveLine SetDuration(float duration) {
			this.duration = duration;
			// With a duration of 3, the fade-out begins at 3s and the object ends and is destroyed
			// at 6s.
			autoDestroy = true;
			return this;
		}
		public VFXDefensiveLine SetTarget(Vector3 target){
			Vector3 position = transform.position;
			position.y += lineRenderer.transform.localPosition.y;
			Vector3 realTarget = target;
			realTarget.y += lineRenderer.transform.localPosition.y;
			// Points 5 units apart give 5 - 0.7 = 4.3, and 4.3 / 4 gives a z scale of 1.075.
			float distance = Vector3.Distance(position, realTarget)-0.3f- 0.4f;
			lineRenderer.transform.localScale = new Vector3(1, 1, distance / 4);
			return this;
		}

		public override void Play() {
			base.Play();
			foreach(var material in lineRenderer.materials){
				var tmp = material;
				material.SetFloat("_fade", 0);
				DOTween.To(() => tmp.GetFloat("_fade"), x => tmp.SetFloat("_fade", x), 1, 0.5f);
			}
		}

		/// <summary>
		/// Without autoDestroy, End only raises OnEnded, and the line stays visible.
		/// </summary>
		protected override void End(){
			if (autoDestroy){
				foreach(var material in lineRenderer.materials){
					var tmp = material;
					DOTween.To(() => tmp.GetFloat("_fade"), x => tmp.SetFloat("_fade", x), 0, 0.5f);
				}
				StopParticules();
				TimeManager.Delay(duration, base.End);
			}
			else
				base.End();
		}
	}
}
