/*
 * Raises or lowers a living metal block to a height above its base position, keeping a pillar
 * model and a box collider beneath it matched to that height. The pillar is created on first use,
 * and the collider is sized or removed before any movement. The move then either snaps or tweens.
 * Update finishes at once, so callers learn of the end only through onEnded, which runs once per
 * move.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Libraries;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepLivingMetalRaiseTo : Step
	{
		protected readonly LivingMetal	livingMetal;
		protected float	height;
		protected float	duration;
		private Action	onEnded;

		public StepLivingMetalRaiseTo(LivingMetal livingMetal, float height, float duration, Action onEnded)
		{
			this.livingMetal	= livingMetal;
			this.height			= height;
			this.duration		= duration;
			this.onEnded		= onEnded;
		}

		public override void Start()
		{
			// The pillar prefab is instantiated only on first use, parented under the block and
			// kept hidden until a move shows it.
			if (livingMetal.pillarInstance == null)
			{
				livingMetal.pillarInstance = GameObject.Instantiate(AssetLibrary.Get<RoomLibrary>().prefabLivingMetal);
				livingMetal.pillarInstance.transform.SetParent(livingMetal.transform);
				livingMetal.pillarInstance.SetActive(false);
			}

			var pillarCollider = livingMetal.pillarInstance.GetComponentInChildren<BoxCollider>();
			// A positive height needs a collider one unit wide and height units tall, on the layer
			// for that height's obstacle type. Zero or less destroys the collider's object
			// instead.
			if (height > 0)
			{
				if (pillarCollider == null)
				{
					var gameObject = new GameObject() 
					{
						name = "Collider",
						layer = Engine3DLayer.GetLayerIndex(livingMetal.GetObstacleType(height))
					};
					gameObject.transform.SetParent(livingMetal.pillarInstance.transform);
					gameObject.transform.localPosition = Vector3.zero;
					gameObject.transform.localScale = Vector3.one;
					pillarCollider = gameObject.AddComponent<BoxCollider>();
					pillarCollider.center = Vector3.zero;
				}
				// The size and layer follow the new height on every raise.
				pillarCollider.gameObject.layer = Engine3DLayer.GetLayerIndex(livingMetal.GetObstacleType(height));
				pillarCollider.size = new Vector3(1.0f, height, 1.0f);
			}
			else
			{
				if (pillarCollider != null)
				{
					GameObject.Destroy(pillarCollider.gameObject);
				}
			}

			if (duration <= 0)
			{
				// Killing the transform's tweens stops any earlier raise still running; its OnKill
				// then calls that raise's own onEnded if it had not yet ended.
				livingMetal.transform.DOKill();
				livingMetal.transform.localPosition = new Vector3(livingMetal.transform.localPosition.x, livingMetal.baseLocalPosition.y + height, livingMetal.transform.localPosition.z);
				livingMetal.pillarInstance.SetActive(true);
				livingMetal.pillarInstance.transform.localScale = new Vector3(livingMetal.Dimensions.x, 1.0f, livingMetal.Dimensions.z);
				// A height at or above the stored one means rising.
				if (height >= livingMetal.data.height)
				{
					livingMetal.pillarInstance.transform.localPosition = new Vector3(0, -height / 2.0f, 0);
					livingMetal.pillarInstance.transform.GetChild(0).localScale = new Vector3(1.0f, height, 1.0f);
				}
				
				livingMetal.data.height = height;
				// The pillar is centred half the height below the block, so for height 2 it sits
				// at -1 with its child scaled 2 tall, reaching from the block down toward its
				// base.
				livingMetal.pillarInstance.transform.localPosition = new Vector3(0, -height / 2.0f, 0);
				livingMetal.pillarInstance.transform.GetChild(0).localScale = new Vector3(1.0f, height, 1.0f);

				// A stored height of exactly zero hides the pillar.
				if (livingMetal.data.height.Equals(0.0f) == true)
				{
					livingMetal.pillarInstance.SetActive(false);
				}

				if (onEnded != null)
				{
					onEnded();
				}
				return;
			}

			bool ended = false;
			livingMetal.transform.DOKill();
			// Only local Y is tweened; x and z keep their current values.
			livingMetal.transform.DOLocalMoveY(livingMetal.baseLocalPosition.y + height, duration)
				.SetEase(Ease.OutSine)
				.OnStart(() =>
				{
					livingMetal.pillarInstance.SetActive(true);
					livingMetal.pillarInstance.transform.localScale = new Vector3(livingMetal.Dimensions.x, 1.0f, livingMetal.Dimensions.z);
					// When rising, the pillar is stretched to the new height as the tween starts,
					// so it fills the space during the climb. When lowering, it keeps its old size
					// until completion.
					if (height >= livingMetal.data.height)
					{
						livingMetal.pillarInstance.transform.localPosition = new Vector3(0, -height / 2.0f, 0);
						livingMetal.pillarInstance.transform.GetChild(0).localScale = new Vector3(1.0f, height, 1.0f);
					}
				})
				.OnComplete(() =>
				{
					livingMetal.data.height = height;
					livingMetal.pillarInstance.transform.localPosition = new Vector3(0, -height / 2.0f, 0);
					livingMetal.pillarInstance.transform.GetChild(0).localScale = new Vector3(1.0f, height, 1.0f);

					if (livingMetal.data.height.Equals(0.0f) == true)
					{
						livingMetal.pillarInstance.SetActive(false);
					}

					// Setting ended before calling onEnded lets the kill callback skip a second
					// call, since DOTween also runs OnKill when a finished tween is auto-killed.
					ended = true;
					if (onEnded != null)
					{
						onEnded();
					}
				})
				.OnKill(() =>
				{
					// A tween killed early, for example by a later raise, still reports its end
					// here, but data.height keeps its old value.
					if (onEnded != null && !ended)
					{
						onEnded();
					}
				});
		}

		public override bool Update(float deltaTime)
		{
			// Completion is not awaited here; onEnded reports it instead.
			return (true);
		}

		public override void End()
		{
		}
	}
}
