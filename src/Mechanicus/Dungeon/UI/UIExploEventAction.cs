/*
 * Base class for a single dialog choice button. Subclasses implement Initialize to bind a
 * DungeonEventDialogActionInfo and draw themselves. They use GetSoundEvent to pick the click sound
 * from the choice's data. The static didClick flag is shared by every choice button, so once any
 * button is clicked the others ignore input until a new Initialize resets it.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.UI
{
	public abstract class UIExploEventAction : UIStateButton
	{
		protected static bool didClick;

		protected DungeonEventDialogActionInfo dungeonEventDialogActionInfo;
		public abstract void Initialize(DungeonEventDialogActionInfo dungeonEventDialogActionInfo, int index);

		/// <summary>
		/// Picks the click sound by priority. A null info gives the continue sound; otherwise an
		/// explicit fmodEventClick wins. After that come any CINEMATIC, then any FIGHT, then any
		/// DAMAGED action, and last a tally of BONUS against MALUS actions.
		/// </summary>
		protected string GetSoundEvent()
		{
			if (dungeonEventDialogActionInfo == null)
			{
				return "event:/UI/UI_EXPLORATION/M_EXPLO_Bouton_Continue";
			}

			if (!string.IsNullOrEmpty(dungeonEventDialogActionInfo.eventDialogChoice.fmodEventClick))
			{
				return dungeonEventDialogActionInfo.eventDialogChoice.fmodEventClick;
			}

			foreach (DungeonEventDialogAction action in DungeonEventDialogAction.GetActions(dungeonEventDialogActionInfo.eventDialogChoice.actions))
			{
				if (action.GetActionType() == DungeonEventDialogAction.TYPE.CINEMATIC)
				{
					return "event:/UI/UI_EXPLORATION/M_EXPLO_Reponse_CINEMATIQUE";
				}
			}

			foreach (DungeonEventDialogAction action in DungeonEventDialogAction.GetActions(dungeonEventDialogActionInfo.eventDialogChoice.actions))
			{
				if (action.GetActionType() == DungeonEventDialogAction.TYPE.FIGHT)
				{
					return "event:/UI/UI__SFX_Bouton_PLAY_DEPLOY_FIGHT";
				}
			}

			foreach (DungeonEventDialogAction action in DungeonEventDialogAction.GetActions(dungeonEventDialogActionInfo.eventDialogChoice.actions))
			{
				if (action.GetActionType() == DungeonEventDialogAction.TYPE.DAMAGED)
				{
					return "event:/UI/UI_EXPLORATION/M_EXPLO_Reponse_NEUTRE_Avec_DegatPhysique";
				}
			}

			int countBonus = 0;
			int countMalus = 0;
			foreach (DungeonEventDialogAction action in DungeonEventDialogAction.GetActions(dungeonEventDialogActionInfo.eventDialogChoice.actions))
			{
				if (action.GetActionType() == DungeonEventDialogAction.TYPE.BONUS)
				{
					countBonus++;
				}
				if (action.GetActionType() == DungeonEventDialogAction.TYPE.MALUS )
				{
					countMalus++;
				}
			}
			// The majority wins: two BONUS and one MALUS give the bonus sound, and one of each
			// gives the neutral sound. No BONUS or MALUS at all falls through to the continue
			// sound.
			if (countBonus > countMalus)
			{
				return "event:/UI/UI_EXPLORATION/M_EXPLO_Reponse_BONUS";
			}
			if (countMalus > countBonus)
			{
				return "event:/UI/UI_EXPLORATION/M_EXPLO_Reponse_MALUS";
			}
			if (countMalus != 0 && countMalus == countBonus)
			{
				return "event:/UI/UI_EXPLORATION/M_EXPLO_Reponse_NEUTRE_Sans_DegatPhysique";
			}

			return "event:/UI/UI_EXPLORATION/M_EXPLO_Bouton_Continue";
		}

		public DungeonEventDialogActionInfo GetInfo()
		{
			return dungeonEventDialogActionInfo;
		}
	}
}
