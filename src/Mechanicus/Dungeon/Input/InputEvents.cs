/*
 * Holds the dungeon's input events as shared static fields. Interpreter classes such as
 * InputInterpreterHUDMoveValidate listen to these fields in EnableDependencies and stop listening
 * in DisableDependencies, re-raising each one as their own C# event. Because the fields are
 * static, one set of listeners is shared by the whole program rather than kept per object. Clean
 * hands the reset to each listed event's own Clean method and keeps the same instances in the
 * fields, so code holding a field reference still points at the live event afterwards.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;
using ZenveVik.Inputs;

namespace Mechanicus.Dungeon.Input
{
	/// <summary>
	/// Contains events throw which the game's input go. (clic on a button, movement ...)
	/// </summary>
	public static class InputEvents
	{
		/// <summary>
		/// Resets the listed events one at a time through their own Clean. A new event field is
		/// reset here only if a matching call is added to this list.
		/// </summary>
		public static void Clean()
		{
			OnBtnSkillPrepareClicked.Clean();
			OnBtnSkillExecuteClicked.Clean();
			OnBtnSkillPointerEnter.Clean();
			OnBtnSkillPointerExit.Clean();
			OnBtnMoveCancel.Clean();
			OnBtnMoveValidate.Clean();
			OnBtnMapClicked.Clean();
			OnBtnMenuClicked.Clean();
			OnBtnYesLeaveDungeonClicked.Clean();
			OnBtnNoLeaveDungeonClicked.Clean();
			OnCanticleOpenTriggered.Clean();
			OnCanticleChooseTriggered.Clean();
			OnCanticleCloseTriggered.Clean();
			OnBtnContinueNecronAwakeningClicked.Clean();
			OnBtnDelayTurnClicked.Clean();
			OnBtnEndTurnClicked.Clean();
			OnBtnReinforcementClicked.Clean();
			OnTacticalPointCollectPointerEnter.Clean();
			OnTacticalPointCollectPointerExit.Clean();
			OnTacticalPointCollectClick.Clean();
			OnDispatchNoosphereClickDown.Clean();
			OnDispatchNoosphereClickUp.Clean();
			OnBtnNodePlayableClicked.Clean();
			OnBtnValidateSpawn.Clean();
			OnBtnMissionCancel.Clean();
			OnBtnSkipTutorial.Clean();
			OnBtnSkipBattle.Clean();
			OnScan.Clean();
			OnEventTriggered.Clean();
			OnEventCloseTriggered.Clean();
			OnDialogEventActionTriggered.Clean();
			OnValidateStoryMessage.Clean();
			OnTimelineTurnEntityPointerEnter.Clean();
			OnTimelineTurnEntityPointerExit.Clean();
			OnDialogEventEndActionTriggered.Clean();
		}
		
		/// <summary>
		/// Skill button events carry the ISkill tied to the button. The prepare and execute clicks
		/// also pass a bool along with it, while pointer enter and exit carry the skill alone.
		/// </summary>
		public static InputEvent<ISkill, bool> OnBtnSkillPrepareClicked = new InputEvent<ISkill, bool>();
		public static InputEvent<ISkill, bool> OnBtnSkillExecuteClicked = new InputEvent<ISkill, bool>();
		public static InputEvent<ISkill> OnBtnSkillPointerEnter = new InputEvent<ISkill>();
		public static InputEvent<ISkill> OnBtnSkillPointerExit = new InputEvent<ISkill>();
		/// <summary>
		/// Argument-less button events. InputInterpreterHUDMoveValidate forwards the move cancel
		/// and validate pair.
		/// </summary>
		public static InputEvent OnBtnMoveCancel = new InputEvent();
		public static InputEvent OnBtnMoveValidate = new InputEvent();
		public static InputEvent OnBtnMapClicked = new InputEvent();
		public static InputEvent OnBtnMenuClicked = new InputEvent();
		public static InputEvent OnBtnYesLeaveDungeonClicked = new InputEvent();
		public static InputEvent OnBtnNoLeaveDungeonClicked = new InputEvent();
		public static InputEvent OnCanticleOpenTriggered = new InputEvent();
		/// <summary>
		/// The choose event passes both the pressed UICanticlesBtnChoose and a Canticle, so a
		/// listener can act on the button as well as on the choice.
		/// </summary>
		public static InputEvent<UICanticlesBtnChoose, Canticle> OnCanticleChooseTriggered = new InputEvent<UICanticlesBtnChoose, Canticle>();
		public static InputEvent OnCanticleCloseTriggered = new InputEvent();
		public static InputEvent OnBtnContinueNecronAwakeningClicked = new InputEvent();
		public static InputEvent OnBtnDelayTurnClicked = new InputEvent();
		public static InputEvent OnBtnEndTurnClicked = new InputEvent();
		public static InputEvent OnBtnReinforcementClicked = new InputEvent();
		public static InputEvent<float> OnBtnRotateCameraClicked = new InputEvent<float>();
		/// <summary>
		/// The three tactical point events share one signature: a hacker node, a collectable node
		/// and an int. InputInterpreterHUDTacticalPointCollectable re-raises them unchanged, naming
		/// the int nbTacticalPoint.
		/// </summary>
		public static InputEvent<INodeHacker, INodeTacticalPointCollectable, int> OnTacticalPointCollectPointerEnter = new InputEvent<INodeHacker, INodeTacticalPointCollectable, int>();
		public static InputEvent<INodeHacker, INodeTacticalPointCollectable, int> OnTacticalPointCollectPointerExit = new InputEvent<INodeHacker, INodeTacticalPointCollectable, int>();
		public static InputEvent<INodeHacker, INodeTacticalPointCollectable, int> OnTacticalPointCollectClick = new InputEvent<INodeHacker, INodeTacticalPointCollectable, int>();
		/// <summary>
		/// Down and up arrive as two separate events, so a listener that needs a whole press must
		/// keep its own state between them.
		/// </summary>
		public static InputEvent OnDispatchNoosphereClickDown = new InputEvent();
		public static InputEvent OnDispatchNoosphereClickUp = new InputEvent();
		public static InputEvent<INodePlayable> OnBtnNodePlayableClicked = new InputEvent<INodePlayable>();
		public static InputEvent OnBtnValidateSpawn = new InputEvent();
		public static InputEvent OnBtnMissionCancel = new InputEvent();
		public static InputEvent OnBtnSkipTutorial = new InputEvent();
		public static InputEvent OnBtnSkipBattle = new InputEvent();
		/// <summary>
		/// Carries a NodeNecronProps, which InputInterpreterHUDNodeNecronPropsScan forwards through
		/// its own OnScan.
		/// </summary>
		public static InputEvent<NodeNecronProps> OnScan = new InputEvent<NodeNecronProps>();
		public static InputEvent<INodeDungeonEvent> OnEventTriggered = new InputEvent<INodeDungeonEvent>();
		public static InputEvent<INodeDungeonEvent> OnEventCloseTriggered = new InputEvent<INodeDungeonEvent>();
		public static InputEvent<DungeonEventDialogActionInfo> OnDialogEventActionTriggered = new InputEvent<DungeonEventDialogActionInfo>();
		public static InputEvent OnValidateStoryMessage = new InputEvent();
		public static InputEvent<ITurnEntity> OnTimelineTurnEntityPointerEnter = new InputEvent<ITurnEntity>();
		public static InputEvent<ITurnEntity> OnTimelineTurnEntityPointerExit = new InputEvent<ITurnEntity>();
		public static InputEvent OnDialogEventEndActionTriggered = new InputEvent();
	}
}
