/*
 * Queues an eradication ray attack in three phases. BeginAttack queues one beam from the weapon
 * point to customDestination, Attack queues one hit explosion for each target passed in, and
 * EndAttack queues a fixed wait and then the end animation. Both IsLoaded overrides return true,
 * so GetAttackEvent yields the loaded VFX event for either slot.
 */
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Customizations;
using DG.Tweening;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionNodeTechpriestAttackEradicationRay : ActionNodeTechpriestAttack
	{
		public ActionNodeTechpriestAttackEradicationRay () : base()
		{
			
		}
		
		public override void BeginAttack()
		{
			AppendStep(new StepINodeAnimateStateFactory(item, GetAttackTrigger()));
			AppendStep(new StepWaitForNodeEvent(item.Get(), GetAttackEvent()));
			// The beam is spawned once for the whole attack, after the loaded event fires. It ends
			// at customDestination rather than at a target, and its start point name comes from
			// the slot.
			AppendStep(new StepVFXProjectileContainerPlay<VFXEradicationRayContainer>(AssetLibrary.Get<VFXLibrary>().eradicationRayAttack, item, item, null, null).SetPosition(item.GetPoint(GetPoint()), customDestination.Value));
		}
		
		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
		{
			// Each explosion starts at the centre of the target info's source and hands the
			// Attack_Hit and Attack_Hit_End names to the container.
			AppendStep(new StepVFXProjectileContainerPlay<VFXEradicationRayHitContainer>(AssetLibrary.Get<VFXLibrary>().eradicationRayHitExplosion, targetDestroyableInfo.GetTarget(), targetDestroyableInfo.GetTarget(), NodeConfig.EVENT.Attack_Hit.ToString(), NodeConfig.EVENT.Attack_Hit_End.ToString()).SetPosition(targetDestroyableInfo.Source.GetCenterPosition(), GetDestination(targetDestroyableInfo, destination)));
		}
		
		public override void EndAttack()
		{
			AppendStep(new StepWait(2f)); /*Duration of VFXs*/
			AppendStep(new StepINodeAnimateStateFactory(item, GetAttackEndTrigger()));
		}
		
		private string GetPoint()
		{
			switch (slot)
			{
			case SLOT.WEAPON_LEFT: return "POINT_VFX_ERADICATION_RAY_LVL_1_WEAPON_LEFT";
			case SLOT.WEAPON_RIGHT: return "POINT_VFX_ERADICATION_RAY_LVL_1_WEAPON_RIGHT";
			default: return "POINT_VFX_ERADICATION_RAY_LVL_1_WEAPON_LEFT";
			}
		}

		override protected bool IsLoadedLeft()
		{
			return true;
		}
		
		override protected bool IsLoadedRight()
		{
			return true;
		}
	}
}
