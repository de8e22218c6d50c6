/*
 * A line effect that fades its LineRenderer materials in on Play and fades them out on End. When
 * SetDuration has been used, it destroys itself one more duration after the fade-out starts.
 * SetTarget scales the line's length toward a target point.
 */
using UnityEngine;
using DG.Tweening;
using System;
using ZenveVik.TimeManager;
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Vfxs{
	public class VFXAttackLine:VFX {
		[SerializeField] LineRenderer lineRenderer;

		protected override void ResetData(){
			base.ResetData();
			// Keeps the line hidden until Play activates it.
			lineRenderer.gameObject.SetActive(false);
		}

		public VFXAttackLine SetDuration(float duration){
			this.duration = duration;
			// Turns on autoDestroy, so the lifetime becomes two durations. With a duration of 2,
			// the fade-out starts at 2s and the object is destroyed at 4s.
			autoDestroy = true;
			return this;
		}

		public VFXAttackLine SetTarget(Vector3 target){
			Vector3 position = transform.position;
			position.y += lineRenderer.transform.localPosition.y;
			Vector3 realTarget = target;
			realTarget.y += lineRenderer.transform.localPosition.y;
			// Points 5 units apart give 5 - 0.7 = 4.3, and 4.3 / 4 gives a z scale of 1.075.
			float distance = Vector3.Distance(position, realTarget)-0.3f- 0.4f;
			lineRenderer.transform.localScale = new Vector3(1, 1, distance / 4);
			return this;
		}

		public override void Play(){
			base.Play();
			lineRenderer.gameObject.SetActive(true);
			foreach(var material in lineRenderer.materials){
				var tmp = material;
				material.SetFloat("_fade", 0);
				// Each material's _fade is tweened from 0 to 1 over 0.5s. The lambdas use tmp to
				// hold that material.
				DOTween.To(() => tmp.GetFloat("_fade"), x => tmp.SetFloat("_fade", x), 1, 0.5f);
			}
		}

		protected override void End(){
			if (autoDestroy){
				// Hide schedules base.End, duration seconds later, when autoDestroy is set.
				Hide();
			}
			else
				base.End();
		}
		
		public void Show() {
			Play();
		}
		
		/// <summary>
		/// Any exception from the fade tweens is swallowed, so particles still stop and base.End is
		/// still scheduled.
		/// </summary>
		public void Hide() {
			try {
				foreach(var material in lineRenderer.materials){
					var tmp = material;
					DOTween.To(() => tmp.GetFloat("_fade"), x => tmp.SetFloat("_fade", x), 0, 0.5f);
				}
			}
			catch (Exception e) { }
			StopParticules();
			if(autoDestroy)
				TimeManager.Delay(duration, base.End);
		}
	}
}
