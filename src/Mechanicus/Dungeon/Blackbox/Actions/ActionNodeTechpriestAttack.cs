/*
 * Shared base for techpriest weapon attacks: it turns the weapon slot set through SetSlot into the
 * animator triggers and the VFX event that subclasses queue as steps. Call SetSlot before any
 * getter, because each getter switches on slot. Any slot other than the two weapon slots falls
 * back to the left-hand values. Subclasses pick the loaded event variant by overriding
 * IsLoadedLeft and IsLoadedRight, and override only the Begin, Attack or End phase they need.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Customizations;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public interface IActionNodeTechpriestAttack : IActionINodeAttack
	{
		IActionNodeTechpriestAttack SetSlot(SLOT slot);
	}
	
	public abstract class ActionNodeTechpriestAttack : ActionINodeAttack, IActionNodeTechpriestAttack
	{
		protected SLOT slot;
		
		protected ActionNodeTechpriestAttack() {}
		
		public override void BeginAttack()
		{
			
		}
		
		public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
		{

		}
		
		public override void EndAttack()
		{

		}
		
		protected NodeConfig.TRIGGER GetAttackTrigger()
		{
			switch (slot)
			{
			case SLOT.WEAPON_LEFT: return NodeConfig.TRIGGER.Attack_Left;
			case SLOT.WEAPON_RIGHT: return NodeConfig.TRIGGER.Attack_Right;
			default: return NodeConfig.TRIGGER.Attack_Left;
			}
		}
		
		protected NodeConfig.TRIGGER GetAttackEndTrigger()
		{
			switch (slot)
			{
			case SLOT.WEAPON_LEFT: return NodeConfig.TRIGGER.Attack_Left_End;
			case SLOT.WEAPON_RIGHT: return NodeConfig.TRIGGER.Attack_Right_End;
			default: return NodeConfig.TRIGGER.Attack_Left_End;
			}
		}
		
		/// <summary>
		/// Example: with WEAPON_RIGHT and IsLoadedRight returning true, this gives
		/// VFX_Attack_Right_Loaded; with both hooks false, it gives the plain event.
		/// </summary>
		protected NodeConfig.EVENT GetAttackEvent()
		{
			switch (slot)
			{
			case SLOT.WEAPON_LEFT: return IsLoadedLeft() ? NodeConfig.EVENT.VFX_Attack_Left_Loaded : NodeConfig.EVENT.VFX_Attack_Left;
			case SLOT.WEAPON_RIGHT: return IsLoadedRight() ? NodeConfig.EVENT.VFX_Attack_Right_Loaded : NodeConfig.EVENT.VFX_Attack_Right;
			default: return IsLoadedLeft() ? NodeConfig.EVENT.VFX_Attack_Left_Loaded : NodeConfig.EVENT.VFX_Attack_Left;
			}
		}
		
		protected virtual bool IsLoadedLeft()
		{
			return false;
		}
		
		protected virtual bool IsLoadedRight()
		{
			return false;
		}
		
		public IActionNodeTechpriestAttack SetSlot(SLOT slot)
		{
			this.slot = slot;
			return this;
		}
	}
}
