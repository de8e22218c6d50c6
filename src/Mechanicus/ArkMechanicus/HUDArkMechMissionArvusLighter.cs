/*
 * Scales the deployment display in and out with tweens. Start and OnEnable collapse it to zero and
 * hide scaler, Show reactivates scaler and grows it to full size after a quarter-second delay, and
 * Hide shrinks it over half a second.
 */
#region USING

using UnityEngine;

using Sirenix.OdinInspector;
using DG.Tweening;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;

#endregion

namespace Mechanicus.ArkMechanicus
{
public class HUDArkMechMissionArvusLighter : MonoBehaviour
{
	#region VARIABLES
	public GameObject scaler;
	#endregion
	
	#region METHODS
	private void Start()
	{
		ResetState();
	}

	private void OnEnable()
	{
		ResetState();
	}

	public void Show(MissionData missionData)
	{
		scaler.SetActive(true);

		transform.DOKill();
		transform.DOScale(Vector3.one, 0.75f).SetEase(Ease.InOutExpo).SetDelay(0.25f);
	}
	
	public void Hide(bool instant)
	{
		transform.DOKill();


		if(instant)
		{
			transform.localScale = Vector3.zero;
		}

		transform.DOScale(Vector3.zero, 0.5f).SetEase(Ease.InOutExpo);
	}

	private void ResetState()
	{
		transform.DOKill();
		transform.localScale = Vector3.zero;
		scaler.SetActive(false);
	}

	#endregion
}
}
