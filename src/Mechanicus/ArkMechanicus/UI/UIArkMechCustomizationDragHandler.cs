/*
 * Lets the player spin the techpriest model by dragging horizontally and eases it back to its rest
 * rotation on release, playing FMOD sounds for grabbing, turning and returning. Update measures
 * how far the mouse moves horizontally each frame, and OnDrag uses that to decide when to replay
 * the turn sound. Every drag handler returns early while UIArkMechanicus.IsLocked is set.
 */
using Mechanicus.ArkMechanicus.Config;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechCustomizationDragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		private float startPosX;

		public float dragSpeedX = 600;
		private GameObject rotatorHandler;

		private bool soundActive = false;
	
		private Vector3 mouseLastPosition = Vector2.zero;
		private float mouseDeltaX;
	
		private void Start()
		{
			rotatorHandler = ArkMechanicusManager.GetSector<ArkMechSectorCustomization>().techpriestSlot;
		}

		private void Update()
		{
			mouseDeltaX = Mathf.Abs((Input.mousePosition - mouseLastPosition).x);

			// Movement under 5 pixels per frame re-arms TurnSound, and soundActive stops the sound
			// from repeating while the mouse keeps moving fast.
			if(mouseDeltaX < 5)
			{
				soundActive = false;
			}

			mouseLastPosition = Input.mousePosition;
		}
	
		private void TurnSound()
		{
			if(soundActive)
			{
				return;
			}

			FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/TOUR_de_Customisation/M_TOURdeCUSTO_Turn_layer1");
			FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/TOUR_de_Customisation/M_TOURdeCUSTO_Turn_layer2");

			soundActive = true;
		}

		void IBeginDragHandler.OnBeginDrag(PointerEventData eventData)
		{
			if(UIArkMechanicus.IsLocked)
			{
				return;
			}

			// Stops any return tween still running and zeroes the rotation, so each drag starts
			// from rest.
			rotatorHandler.transform.DOKill();
			rotatorHandler.transform.eulerAngles = Vector3.zero;

			startPosX = Input.mousePosition.x;

			FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/TOUR_de_Customisation/M_TOURdeCUSTO_Decrochage");

			TurnSound();
		}

		void IDragHandler.OnDrag(PointerEventData eventData)
		{
			if(UIArkMechanicus.IsLocked)
			{
				return;
			}

			// One dragSpeedX span of pixels is a full turn: with 600, moving 150 pixels left gives
			// diff 0.25 and a 90 degree turn; moving right gives a negative angle.
			float diff = (startPosX - Input.mousePosition.x) / dragSpeedX;
			float newRotY = (360 * diff);

			if(mouseDeltaX > 25)
			{
				TurnSound();
			}

			rotatorHandler.transform.eulerAngles = new Vector3(0, newRotY, 0);
		}

		void IEndDragHandler.OnEndDrag(PointerEventData eventData)
		{
			if(UIArkMechanicus.IsLocked)
			{
				return;
			}

			float startRot = Quaternion.Angle(rotatorHandler.transform.rotation, Quaternion.identity);
			// Quaternion.Angle returns 0 to 180, so t is the fraction of a half turn: above 0.25
			// (45 degrees) or above 0.01 (1.8 degrees) picks a return sound, and smaller offsets
			// play none.
			float t = Mathf.Abs(startRot) / 180;

			if(t > 0.25f)
			{
				FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/TOUR_de_Customisation/M_TOURdeCUSTO_Retablissement_100_a_26_pourCent");
			}

			else if(t > 0.01f)
			{
				FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/TOUR_de_Customisation/M_TOURdeCUSTO_Retablissement_25_a_1_pourCent");
			}

			rotatorHandler.transform.DORotate(Vector3.zero, 0.25f);

			soundActive = false;
		}
	}
}
