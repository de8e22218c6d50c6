/*
 * Each time this component is enabled, tweens source to destination's current position over
 * duration seconds with the chosen easing.
 */
using DG.Tweening;
using UnityEngine;

public class TimelinePositionObject : MonoBehaviour
{
	[SerializeField]
	private Transform source;

	[SerializeField]
	private Transform destination;

	[SerializeField]
	private float duration;

	[SerializeField]
	private Ease easing;

	private void OnEnable()
	{
		if (source == null || destination == null)
		{
			return;
		}

		source.DOMove(destination.position, duration).SetEase(easing);
	}
}
