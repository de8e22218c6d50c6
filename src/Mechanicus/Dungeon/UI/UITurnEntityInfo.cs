/*
 * Shows one timeline slot for a turn entity: a portrait and life bar for a controllable unit, or
 * an icon for necron activity or reinforcement, and on hover a text line plus the unit's skills.
 * Refresh maps the entity to a STATE through GetState, hides what the old state showed and shows
 * what the new one needs, or only redraws the life bar when the state is unchanged. GetState also
 * caches the unit's node, which ShowPortrait, ShowLife and the pointer handlers read. Initialize
 * must run first, because it creates the life bar the other methods use.
 */
using System;
using Sirenix.OdinInspector;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Data.Constants;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.UI
{
	public class UITurnEntityInfo : MonoBehaviour, IUIElement, IPointerEnterHandler, IPointerExitHandler
	{
		/// <summary>
		/// UNIT_1 and UNIT_2 each own a portrait image, so two different units in a row alternate
		/// between the two images.
		/// </summary>
		private enum STATE
		{
			NONE,
			NECRON_ACTIVITY,
			REINFORCEMENT,
			UNIT_1,
			UNIT_2
		}

		[ShowInInspector, ReadOnly]
		private ITurnEntity turnEntity;

		/// <summary>
		/// Stored by Refresh; any nonzero value keeps the delayed marker hidden.
		/// </summary>
		[ShowInInspector, ReadOnly]
		private int nbExecutedOffset;

		[ShowInInspector, ReadOnly]
		private STATE state;

		private HUDEntityLife hudEntityLife;

		[SerializeField]
		private HUDTextInfo textInfo;

		[SerializeField]
		private Image imgPortrait1;

		[SerializeField]
		private Image imgPortrait2;

		[SerializeField]
		private Image imgNecronActivity;

		[SerializeField]
		private Image imgReinforcement;

		[SerializeField]
		private Image imgHover;

		[SerializeField]
		private Image imgDelayed;

		[ShowInInspector, ReadOnly]
		private INodeControllable nodeControllable;

		[ShowInInspector, ReadOnly]
		private INodeDestroyable nodeDestroyable;

		void IUIElement.Initialize()
		{
			// The life bar is created under this slot from a library prefab, placed below the
			// portrait and kept hidden until a unit state shows it.
			hudEntityLife = Instantiate(AssetLibrary.Get<UILibrary>().prefabHudEntityLife, this.transform);

			hudEntityLife.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -94f);
			hudEntityLife.gameObject.SetActive(false);
			hudEntityLife.disableTween = true;

			imgPortrait1.gameObject.SetActive(false);
			imgPortrait2.gameObject.SetActive(false);
			imgNecronActivity.gameObject.SetActive(false);
			imgReinforcement.gameObject.SetActive(false);
			imgHover.gameObject.SetActive(false);
		}

		void IUIElement.Hide()
		{
		}

		/// <summary>
		/// Dropping the cached nodes first makes GetState start fresh, and Refresh(null, 0) then
		/// moves the slot to NONE.
		/// </summary>
		public void Clean()
		{
			turnEntity = null;
			nodeControllable = null;
			nodeDestroyable = null;
			Refresh(null, 0);
		}

		public void Refresh([CanBeNull] ITurnEntity turnEntity, int nbExecutedOffset)
		{
			this.turnEntity = turnEntity;
			this.nbExecutedOffset = nbExecutedOffset;

			// GetState runs before the comparison and updates the cached nodes even when the
			// resulting state is the same.
			var newState = GetState(turnEntity);
			// With an unchanged state no images are swapped; for a unit only the life bar is
			// redrawn from the cached node.
			if (state == newState)
			{
				if (state == STATE.UNIT_1 || state == STATE.UNIT_2)
				{
					ShowLife();
				}

				return;
			}

			Hide(state);
			state = newState;
			Show(state);
			// The delayed marker is only updated on a state change with a non-null entity: at
			// offset 0 it mirrors IsDelayed, at any other offset it is hidden.
			if (turnEntity != null)
			{
				if (nbExecutedOffset == 0)
				{
					imgDelayed.gameObject.SetActive(turnEntity.IsDelayed);
				}
				else
				{
					imgDelayed.gameObject.SetActive(false);
				}
			}
		}

		private void Hide(STATE state)
		{
			switch (state)
			{
				case STATE.NONE:
					break;
				case STATE.NECRON_ACTIVITY:
					imgNecronActivity.gameObject.SetActive(false);
					break;
				case STATE.REINFORCEMENT:
					imgReinforcement.gameObject.SetActive(false);
					break;
				case STATE.UNIT_1:
					imgPortrait1.gameObject.SetActive(false);
					hudEntityLife.gameObject.SetActive(false);
					break;
				case STATE.UNIT_2:
					imgPortrait2.gameObject.SetActive(false);
					hudEntityLife.gameObject.SetActive(false);
					break;
			}
		}

		/// <summary>
		/// Any text line left from the earlier state is hidden before the new state's visuals are
		/// turned on.
		/// </summary>
		private void Show(STATE state)
		{
			GetComponentInChildren<HUDTextInfo>().ForceHide();
			
			switch (state)
			{
				case STATE.NONE:
					hudEntityLife.gameObject.SetActive(false);
					imgPortrait1.gameObject.SetActive(false);
					imgPortrait2.gameObject.SetActive(false);
					imgNecronActivity.gameObject.SetActive(false);
					imgReinforcement.gameObject.SetActive(false);
					break;
				case STATE.NECRON_ACTIVITY:
					imgNecronActivity.gameObject.SetActive(true);
					if (state == STATE.NECRON_ACTIVITY)
					{
						GetComponentInChildren<HUDTextInfo>().SetLine1(I2.Loc.ScriptLocalization.UI.TimelineNewTurn, Color.white);
						GetComponentInChildren<HUDTextInfo>().ShowLine1(-1f);
					}
					break;
				case STATE.REINFORCEMENT:
					imgReinforcement.gameObject.SetActive(true);
					break;
				case STATE.UNIT_1:
					ShowPortrait(imgPortrait1);
					ShowLife();
					break;
				case STATE.UNIT_2:
					ShowPortrait(imgPortrait2);
					ShowLife();
					break;
			}
		}

		/// <summary>
		/// Without a cached controllable node the portrait stays hidden.
		/// </summary>
		private void ShowPortrait(Image portrait)
		{
			if (nodeControllable == null)
			{
				return;
			}

			portrait.gameObject.SetActive(true);
			portrait.sprite = nodeControllable.GetAvatarNormal();
			portrait.material = nodeControllable.GetAvatarMaterial();
		}
		
		/// <summary>
		/// An unscanned node hides the life bar. A scanned dead node shows the regenerate state,
		/// filled from ReviveCountdown against the configured number of turns to reanimate; a
		/// living one shows the normal state.
		/// </summary>
		private void ShowLife()
		{
			if (nodeDestroyable.IsScanned())
			{
				hudEntityLife.Show();
				hudEntityLife.Reveal();
				if (nodeDestroyable.Dead())
				{
					hudEntityLife.SetStateRegenerate();
					hudEntityLife.SetPercentRegenerate(nodeDestroyable.ReviveCountdown, BattleGameplayConfig.GetNbTurnToReanimateNecrons());
				}
				else
				{
					hudEntityLife.SetStateNormal();
				}
				hudEntityLife.Refresh(nodeDestroyable, false);
			}
			else
			{
				hudEntityLife.Hide();
			}
		}
		
		/// <summary>
		/// Non-controllable entities clear the cached nodes. For a controllable one: with no cached
		/// node the result is UNIT_1, with the same node the current state is kept, and with a
		/// different node it flips, UNIT_1 becoming UNIT_2 and any other state UNIT_1. Example:
		/// units A, B, C refreshed in turn give UNIT_1, UNIT_2, UNIT_1.
		/// </summary>
		private STATE GetState([CanBeNull] ITurnEntity turnEntity)
		{
			if (turnEntity == null)
			{
				return STATE.NONE;
			}

			var tec = turnEntity as TurnEntityControllable;
			if (tec != null)
			{
				var current = STATE.UNIT_1;
				if (nodeControllable != null && tec.NodeControllable == nodeControllable)
				{
					current = state;
				} 
				else if (nodeControllable != null && tec.NodeControllable != nodeControllable)
				{
					if (state == STATE.UNIT_1)
					{
						current = STATE.UNIT_2;
					}
					else
					{
						current = STATE.UNIT_1;
					}
				}

				nodeControllable = tec.NodeControllable;
				// nodeDestroyable ends up null when the controllable node does not also implement
				// INodeDestroyable.
				nodeDestroyable = nodeControllable as INodeDestroyable;
				return current;
			}
			
			nodeControllable = null;
			nodeDestroyable = null;
			
			var tena = turnEntity as TurnEntityNecronActivity;
			if (tena != null)
			{
				return STATE.NECRON_ACTIVITY;
			}

			var ter = turnEntity as TurnEntityReinforcement;
			if (ter != null)
			{
				return STATE.REINFORCEMENT;
			}
			
			return STATE.NONE;
		}

		/// <summary>
		/// Necron activity slots ignore hover. Otherwise the highlight and the entry event happen
		/// before the checks below, so they occur even without a HUDTextInfo child or during
		/// deployment; the text line and skills panel are only updated after those checks.
		/// </summary>
		void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
		{
			if (state == STATE.NECRON_ACTIVITY)
			{
				return;
			}
			
			imgHover.gameObject.SetActive(true);
			InputEvents.OnTimelineTurnEntityPointerEnter.Dispatch(turnEntity);

			if (GetComponentInChildren<HUDTextInfo>() == null)
			{
				return;
			}
			
			var current = BlackboxManager.GetCurrentTask();
			if (current is TaskBattleDeployMechanicusEntities)
			{
				return;
			}
			
			switch (state)
			{
				case STATE.NONE:
					break;
				case STATE.NECRON_ACTIVITY:
					GetComponentInChildren<HUDTextInfo>().SetLine1(I2.Loc.ScriptLocalization.UI.TimelineNewTurn, Color.white);
					GetComponentInChildren<HUDTextInfo>().ShowLine1(-1f);
					break;
				case STATE.REINFORCEMENT:
					GetComponentInChildren<HUDTextInfo>().SetLine1(I2.Loc.ScriptLocalization.UI.TimelineReinforcement, Color.white);
					GetComponentInChildren<HUDTextInfo>().ShowLine1(-1f);
					
					// Hovering a reinforcement slot shows the deployment panel, unless the current
					// turn entity is missing or is itself a reinforcement.
					var ctet = BattleManager.TurnManager.GetCurrentTurnEntity();
					if (ctet != null && !(ctet is TurnEntityReinforcement))
					{
						UIManager.GetUI<UIControl>().ShowDeployment(true);
					}
					
					break;
				case STATE.UNIT_1:
				case STATE.UNIT_2:
					// Returning here also skips the skills display at the end.
					if (nodeDestroyable == null)
						return;
					
					gameObject.SafePlayOneShotAttached("event:/UI/M_UI_sfx_rollover_sur_personnages");
					GetComponentInChildren<HUDTextInfo>().SetLine1(nodeDestroyable.GetName(), ColorConstant.msgActionStandard);
					GetComponentInChildren<HUDTextInfo>().ShowLine1(-1f);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			if (nodeControllable != null)
			{
			    UIManager.GetUI<UISkills>().Display(nodeControllable);
			}
		}

		/// <summary>
		/// Mirrors OnPointerEnter: after hiding the text line, the skills panel goes back to the
		/// current turn's unit, and the deployment panel is hidden unless the current turn entity
		/// is a reinforcement or missing.
		/// </summary>
		void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
		{
			if (state == STATE.NECRON_ACTIVITY)
			{
				return;
			}
			
			imgHover.gameObject.SetActive(false);
			InputEvents.OnTimelineTurnEntityPointerExit.Dispatch(turnEntity);

			if (GetComponentInChildren<HUDTextInfo>() == null)
			{
				return;
			}
			
			var current = BlackboxManager.GetCurrentTask();
			if (current is TaskBattleDeployMechanicusEntities)
			{
				return;
			}
			
			GetComponentInChildren<HUDTextInfo>().ForceHide();

			var bm = BattleManager.TurnManager.GetCurrentTurnEntity();
			var tecbb = bm as TurnEntityControllable;
			if (tecbb != null)
			{
				UIManager.GetUI<UISkills>().Display(tecbb.NodeControllable);
			}

			if (bm != null && !(bm is TurnEntityReinforcement))
			{
				UIManager.GetUI<UIControl>().HideDeployment();
			}
		}
	}
}
