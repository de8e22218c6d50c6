/*
 * Turns the attached object each frame to the same orientation as refCamera, so it is seen
 * face-on; nothing changes until a camera is assigned.
 */
using UnityEngine;

namespace ZenveVik.Engine3D {
	public class CameraFacingBillboard : MonoBehaviour {
		private Vector3 baseScale;
		public Camera refCamera;

		private void Awake() {
			this.baseScale = this.transform.localScale;
		}

		void Update() {
			if (refCamera == null)
				return;

			// Aiming at a point one unit along the camera's forward axis, with the camera's up,
			// copies the camera's rotation instead of turning toward the camera's position.
			transform.LookAt(transform.position + refCamera.transform.rotation * Vector3.forward,
				refCamera.transform.rotation * Vector3.up);
		}

		private void Scale(Vector3 centerTarget) {
			Vector3 a = this.transform.position;
			a.y -= this.transform.localPosition.y;
			Vector3 centerScreen = this.refCamera.WorldToScreenPoint(centerTarget);
			Vector3 baseScreen = this.refCamera.WorldToScreenPoint(a);
			if (baseScreen.y - centerScreen.y < 0f) {
				this.transform.localScale = this.baseScale;
			} else {
				centerScreen.x = 0f;
				baseScreen.x = 0f;
				float distance = Vector3.Distance(centerScreen, baseScreen);
				this.transform.localScale = this.baseScale + this.baseScale * (distance / 800f);
			}
		}
	}
}
