/*
 * Queues the feedback and reward for a Necron prop according to its state. DESTROYED lowers the
 * dungeon awakening by the configured amount and shows that amount as floating HUD text, removed
 * after a 1.3 s wait. SCANNED adds the configured blackstone to the Mechanicus player and shows
 * the gain on the source node's HUD info, then waits 2 s. Both states first center the camera on
 * the prop and play the same sound.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using System.Collections;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeNecronPropsGetRewards : TaskItem<NodeNecronProps>
	{
		public enum STATE
		{
			SCANNED,
			DESTROYED
		}

		/// <summary>
		/// The prop seen as a destroyable, used for its center position when aiming the camera.
		/// </summary>
		private INodeDestroyable nodeDestroyable;

		/// <summary>
		/// Read only for SCANNED, to choose which node displays the gain text; DESTROYED ignores
		/// it.
		/// </summary>
		private INodePlayer source;

		private STATE state;

		public TaskNodeNecronPropsGetRewards(NodeNecronProps node, INodePlayer source, STATE state) : base(node)
		{
			nodeDestroyable = node;
			this.state = state;
			this.source = source;
		}

		public override IEnumerator Execute()
		{
			if (state == STATE.DESTROYED)
			{
				AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeDestroyable.GetCenterPosition(), 2f));
				yield return Execute(new TaskDungeonAwakeDecrease(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardNecronPropsDestroyAwakeLevelReduce));
				AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_FIGHT/M_UI_fight_MachineSpirit_Critical"));
				// The text is added for the prop, and the remove step below takes the same prop to
				// clear it.
				AppendStep(new StepHUDTextInfoAdd(AssetLibrary.Get<HUDLibrary>().prefabHUDTextInfo, UIManager.containerHudBattle, ((INode)item).GetCenterPosition(), BattleManager.engine3D.containerCamera.mainCamera, item, I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Reduice_Awakening_Gauge, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardNecronPropsDestroyAwakeLevelReduce)).SetColor(ColorConstant.necron));
				AppendStep(new StepWait(1.3f));
				AppendStep(new StepHUDTextInfoRemove(UIManager.containerHudBattle, item));
			}
			if (state == STATE.SCANNED)
			{
				AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, nodeDestroyable.GetCenterPosition(), 2f));
				// The same config getter also supplies the number shown in the gain text below.
				AddAction(new ActionNodePlayerResourceBlackstoneAdd(DungeonManager.GetMechanicus(), AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.GetRewardNecronPropsScannedBlackstone(), item.transform, true));
				AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_FIGHT/M_UI_fight_MachineSpirit_Critical"));
				AppendStep(new StepHUDINodeTextInfoShow(source, 1.3f).SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Data, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.GetRewardNecronPropsScannedBlackstone()), ColorConstant.data));
				AppendStep(new StepWait(2f));
			}
		}
	}
}
