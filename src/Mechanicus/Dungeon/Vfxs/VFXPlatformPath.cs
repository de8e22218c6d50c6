/*
 * A two-point path line drawn from the effect's position to a target, with its materials' _fade
 * driven by DOTween. Play starts it hidden at _fade 0, and Show and Hide fade it in or out over
 * 0.5s. With autoDestroy set, End fades it out, stops the particles and destroys it after one more
 * duration.
 */
using UnityEngine;
using DG.Tweening;
using ZenveVik.TimeManager;
using Sirenix.OdinInspector;


namespace Mechanicus.Dungeon.Vfxs{
	public class VFXPlatformPath:VFX {
		[SerializeField] LineRenderer lineRenderer;

		public override void SetPosition(Vector3 position, Vector3 direction, bool worldSpace = true){
			base.SetPosition(position, direction, worldSpace);
			if (lineRenderer==null)
				return;
			// Point 0 takes the same position value that was passed to base.SetPosition.
			lineRenderer.SetPosition(0, position);
		}

		public VFXPlatformPath SetDuration(float duration) {
			this.duration = duration;
			autoDestroy = true;
			return this;
		}

		public VFXPlatformPath SetTarget(Vector3 target){
			if (lineRenderer==null)
				return this;
			lineRenderer.SetPosition(1, target);
			return this;
		}
		public void Show(){
			if(lineRenderer==null)
				return;
			foreach(var material in lineRenderer.materials){
				Material mat = material;
				mat.SetFloat("_fade", 0);
				// Killing the running tweens first stops a pending Hide from fighting this
				// fade-in.
				mat.DOKill();
				mat.DOFloat(1, "_fade", 0.5f);
			}
		}

		public void Hide(){
			if(lineRenderer==null)
				return;
			foreach(var material in lineRenderer.materials){
				Material mat = material;
				mat.DOKill();
				mat.DOFloat(0, "_fade", 0.5f);
			}
		}

		public override void Play(){
			base.Play();
			if(lineRenderer==null)
				return;
			foreach(var material in lineRenderer.materials){
				Material mat = material;
				// The line starts invisible and only appears once Show is called.
				mat.SetFloat("_fade", 0);
			}
		}

		/// <summary>
		/// Both the null and non-null line branches end the same way: particles stop, and base.End
		/// runs duration seconds later.
		/// </summary>
		protected override void End(){
			if (autoDestroy){
				if(lineRenderer==null){
					StopParticules();
					TimeManager.Delay(duration, base.End);
					return;
				}
				foreach(var material in lineRenderer.materials){
					Material mat = material;
					mat.DOKill();
					mat.DOFloat(0, "_fade", 0.5f);
				}
				StopParticules();
				TimeManager.Delay(duration, base.End);
			}
			else
				base.End();
		}
}}
