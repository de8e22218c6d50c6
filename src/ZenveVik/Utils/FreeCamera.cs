/*
 * Flies a camera with mouse look and keys. SetEnable switches it on and off, toggling the whole
 * GameObject and the Camera component, and can snap the camera to a given transform. It starts
 * disabled from Awake. All movement uses unscaled time, so it keeps working after the P key pauses
 * the game by setting timeScale to 0.
 */
using JetBrains.Annotations;
using UnityEngine;

namespace ZenveVik.Utils
{
	[RequireComponent(typeof(Camera))]
	public class FreeCamera : MonoBehaviour
	{
		public  bool  isEnable;
		public float cameraSensitivity = 90;
		public float climbSpeed = 4;
		public float normalMoveSpeed = 10;
		public float slowMoveFactor = 0.25f;
		public float fastMoveFactor = 3;

		private float rotationX;
		private float rotationY;
		private bool isPaused;

		private void Awake()
		{
			SetEnable(false, null);
		}

		public void SetEnable(bool value, [CanBeNull] Transform t)
		{
			gameObject.SetActive(value);
			this.isEnable = value;
			GetComponent<Camera>().enabled = value;
			
			if (t != null)
			{
				transform.position = t.position;
				transform.rotation = t.rotation;
			}
		}

		private void Update()
		{
			if (!isEnable) return;
			
			var speedMove = normalMoveSpeed;

			if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
			{
				// Shift and Alt stack, so with both held a speed of 10 becomes 10 / 4 / 2.5 = 1.
				speedMove /= 4;
			}
			if (Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt))
			{
				speedMove /= 2.5f;
			}

			rotationX = Input.GetAxis("Mouse X") * cameraSensitivity * Time.unscaledDeltaTime;
			rotationY = Input.GetAxis("Mouse Y") * cameraSensitivity * Time.unscaledDeltaTime;
			rotationY = Mathf.Clamp(rotationY, -90, 90);

			var xQuaternion = Quaternion.AngleAxis(rotationX, Vector3.up);
			var yQuaternion = Quaternion.AngleAxis(rotationY, Vector3.left);

			// Rotation is a per-frame delta added to the current Euler angles, and roll is forced
			// to 0.
			transform.eulerAngles = new Vector3(transform.eulerAngles.x + yQuaternion.eulerAngles.x, transform.eulerAngles.y + xQuaternion.eulerAngles.y, 0);

			// The Vertical axis moves along the camera's up vector, while PageUp and PageDown move
			// along forward at climbSpeed.
			transform.position += transform.up * speedMove * Input.GetAxisRaw("Vertical") * Time.unscaledDeltaTime;
			transform.position += transform.right * speedMove * Input.GetAxisRaw("Horizontal") * Time.unscaledDeltaTime;

			if (Input.GetKey(KeyCode.PageUp)) transform.position += transform.forward * climbSpeed * Time.unscaledDeltaTime;
			if (Input.GetKey(KeyCode.PageDown)) transform.position -= transform.forward * climbSpeed * Time.unscaledDeltaTime;

			if (Input.GetKeyDown(KeyCode.P))
			{
				if (isPaused)
				{
					Time.timeScale = 1;
					isPaused = false;
				}
				else
				{
					Time.timeScale = 0;
					isPaused = true;
				}
			}
		}
	}
}
