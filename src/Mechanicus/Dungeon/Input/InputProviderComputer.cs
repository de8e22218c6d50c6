/*
 * Polls Unity's legacy input every frame and turns mouse buttons, a fixed set of keys, the mouse
 * position and the scroll wheel into InputEnum.RAW events through the base class's
 * TriggerInputAction and TriggerInputRange. Before any event is sent, one raycast through the
 * current EventSystem decides whether the pointer is over a UI-layer object, and that flag goes
 * with every event of the frame. Init has to run first, because HasOverUiObject clears the list
 * that Init creates. Each frame opens with BEFORE_UPDATE and UPDATE and closes with AFTER_UPDATE.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using ZenveVik.Inputs;

namespace Mechanicus.Dungeon.Input
{
	public class InputProviderComputer : InputProvider
	{
		/// <summary>
		/// Layer name that raycast hits are compared against. If no layer has this name,
		/// NameToLayer returns -1, no hit matches, and overUI stays false.
		/// </summary>
		const string UI_LAYER_NAME		= "UI";

		/// <summary>
		/// Allocates the raycast list once, so each frame's raycast reuses it instead of allocating
		/// a new one.
		/// </summary>
		public override void Init()
		{
			raycastResults = new List<RaycastResult>();
		}

		/// <summary>
		/// Created once and reused; only its position is rewritten each frame.
		/// </summary>
		PointerEventData pointer;
		List<RaycastResult> raycastResults;

		/// <summary>
		/// Creates the pointer at most once. While no EventSystem exists it stays null, and the
		/// next call tries again.
		/// </summary>
		void GetPointerData()
		{
			if(pointer != null) 
			{
				return;
			}

			if(EventSystem.current == null) 
			{
				return;
			}

			pointer = new PointerEventData(EventSystem.current);
		}

		/// <summary>
		/// overUI is computed once, so every event in a frame carries the same value. Events go out
		/// in a fixed order: frame markers, mouse buttons, keys, shift, position, scroll, and then
		/// the closing marker.
		/// </summary>
		protected override void ProvideInput()
		{
			bool overUI = HasOverUiObject();

			// BEFORE_UPDATE and UPDATE fire every frame without condition, before any button or
			// key event.
			TriggerInputAction(InputEnum.RAW.BEFORE_UPDATE, overUI);
			TriggerInputAction(InputEnum.RAW.UPDATE, overUI);
			// input mouse

			if (UnityEngine.Input.GetMouseButtonDown(0))
			{
				// On the press frame, GetMouseButtonDown and GetMouseButton are both true, so
				// LEFT_CLICK_DOWN fires before LEFT_CLICK.
				TriggerInputAction(InputEnum.RAW.LEFT_CLICK_DOWN, overUI);
			}

			if (UnityEngine.Input.GetMouseButton(0))
			{
				TriggerInputAction(InputEnum.RAW.LEFT_CLICK, overUI);
			}

			if (UnityEngine.Input.GetMouseButtonUp(0))
			{
				TriggerInputAction(InputEnum.RAW.LEFT_CLICK_UP, overUI);
			}

			// Unity numbers the right mouse button 1.
			if (UnityEngine.Input.GetMouseButtonDown(1))
			{
				TriggerInputAction(InputEnum.RAW.RIGHT_CLICK_DOWN, overUI);
			}

			if (UnityEngine.Input.GetMouseButton(1))
			{
				TriggerInputAction(InputEnum.RAW.RIGHT_CLICK, overUI);
			}

			if (UnityEngine.Input.GetMouseButtonUp(1))
			{
				TriggerInputAction(InputEnum.RAW.RIGHT_CLICK_UP, overUI);
			}

			if (UnityEngine.Input.GetMouseButtonDown(2))
			{
				// Unity numbers the middle mouse button 2.
				TriggerInputAction(InputEnum.RAW.MIDDLE_CLICK_DOWN, overUI);
			}

			if (UnityEngine.Input.GetMouseButton(2))
			{
				TriggerInputAction(InputEnum.RAW.MIDDLE_CLICK, overUI);
			}

			if (UnityEngine.Input.GetMouseButtonUp(2))
			{
				TriggerInputAction(InputEnum.RAW.MIDDLE_CLICK_UP, overUI);
			}
			// input clavier
			if (UnityEngine.Input.GetKey(KeyCode.UpArrow))
			{
				// Arrow keys use GetKey only, so their events repeat every frame the key is held
				// and there is no separate down or up event.
				TriggerInputAction(InputEnum.RAW.KEY_UP, overUI);
			}

			if (UnityEngine.Input.GetKey(KeyCode.DownArrow))
			{
				TriggerInputAction(InputEnum.RAW.KEY_DOWN, overUI);
			}

			if (UnityEngine.Input.GetKey(KeyCode.RightArrow))
			{
				TriggerInputAction(InputEnum.RAW.KEY_RIGHT, overUI);
			}

			if (UnityEngine.Input.GetKey(KeyCode.LeftArrow))
			{
				TriggerInputAction(InputEnum.RAW.KEY_LEFT, overUI);
			}

            if (UnityEngine.Input.GetKey(KeyCode.A))
            {
                // Each of these eight letter keys sends a held event every frame here, plus a
                // one-shot _DOWN event further down. On the press frame both fire, with the held
                // event first.
                TriggerInputAction(InputEnum.RAW.KEY_A, overUI);
            }

            if (UnityEngine.Input.GetKey(KeyCode.Z))
            {
                TriggerInputAction(InputEnum.RAW.KEY_Z, overUI);
            }

            if (UnityEngine.Input.GetKey(KeyCode.E))
            {
                TriggerInputAction(InputEnum.RAW.KEY_E, overUI);
            }

            if (UnityEngine.Input.GetKey(KeyCode.R))
            {
                TriggerInputAction(InputEnum.RAW.KEY_R, overUI);
            }

            if (UnityEngine.Input.GetKey(KeyCode.W))
            {
                TriggerInputAction(InputEnum.RAW.KEY_W, overUI);
            }

            if (UnityEngine.Input.GetKey(KeyCode.Q))
            {
                TriggerInputAction(InputEnum.RAW.KEY_Q, overUI);
            }

            if (UnityEngine.Input.GetKey(KeyCode.S))
            {
                TriggerInputAction(InputEnum.RAW.KEY_S, overUI);
            }

            if (UnityEngine.Input.GetKey(KeyCode.D))
            {
                TriggerInputAction(InputEnum.RAW.KEY_D, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.A))
            {
                // These _DOWN variants fire only on the frame the key goes down.
                TriggerInputAction(InputEnum.RAW.KEY_A_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Z))
            {
                TriggerInputAction(InputEnum.RAW.KEY_Z_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.E))
            {
                TriggerInputAction(InputEnum.RAW.KEY_E_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.R))
            {
                TriggerInputAction(InputEnum.RAW.KEY_R_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.W))
            {
                TriggerInputAction(InputEnum.RAW.KEY_W_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Q))
            {
                TriggerInputAction(InputEnum.RAW.KEY_Q_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.S))
            {
                TriggerInputAction(InputEnum.RAW.KEY_S_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.D))
            {
                TriggerInputAction(InputEnum.RAW.KEY_D_DOWN, overUI);
            }

			if (UnityEngine.Input.GetKeyDown(KeyCode.Space))
			{
				// Space and Escape report down and up but no held event; Tab and Backspace report
				// down only.
				TriggerInputAction(InputEnum.RAW.KEY_SPACE_DOWN, overUI);
			}

			if (UnityEngine.Input.GetKeyUp(KeyCode.Space))
			{
				TriggerInputAction(InputEnum.RAW.KEY_SPACE_UP, overUI);
			}

			if (UnityEngine.Input.GetKeyDown(KeyCode.Tab))
			{
				TriggerInputAction(InputEnum.RAW.KEY_TAB_DOWN, overUI);
			}

			if (UnityEngine.Input.GetKeyDown(KeyCode.Backspace))
			{
				TriggerInputAction(InputEnum.RAW.KEY_BACKSPACE_DOWN, overUI);
			}

			if (UnityEngine.Input.GetKeyDown(KeyCode.Escape))
			{
				TriggerInputAction(InputEnum.RAW.KEY_ESCAPE_DOWN, overUI);
			}

			if (UnityEngine.Input.GetKeyUp(KeyCode.Escape))
			{
				TriggerInputAction(InputEnum.RAW.KEY_ESCAPE_UP, overUI);
			}

			if (UnityEngine.Input.GetKey(KeyCode.KeypadPlus))
			{
				// Keypad plus and minus are held events, so they repeat every frame the key is
				// down.
				TriggerInputAction(InputEnum.RAW.KEY_KEYPAD_PLUS, overUI);
			}

			if (UnityEngine.Input.GetKey(KeyCode.KeypadMinus))
			{
				TriggerInputAction(InputEnum.RAW.KEY_KEYPAD_MINUS, overUI);
			}



            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha0))
            {
                // Top-row digits and keypad digits map to separate events, and each fires only on
                // its press frame.
                TriggerInputAction(InputEnum.RAW.ALPHA0_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha1))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA1_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha2))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA2_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha3))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA3_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha4))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA4_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha5))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA5_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha6))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA6_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha7))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA7_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha8))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA8_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha9))
            {
                TriggerInputAction(InputEnum.RAW.ALPHA9_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad0))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD0_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad1))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD1_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad2))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD2_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad3))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD3_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad4))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD4_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad5))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD5_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad6))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD6_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad7))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD7_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad8))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD8_DOWN, overUI);
            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Keypad9))
            {
                TriggerInputAction(InputEnum.RAW.KEYPAD9_DOWN, overUI);
            }



            // special keys
            if (UnityEngine.Input.GetKeyDown(KeyCode.LeftShift) || UnityEngine.Input.GetKeyDown(KeyCode.RightShift))
			{
				// Either shift key counts. If both go down in the same frame, the || still yields
				// a single KEY_SHIFT_DOWN.
				TriggerInputAction(InputEnum.RAW.KEY_SHIFT_DOWN, overUI);
			}

			if (UnityEngine.Input.GetKey(KeyCode.LeftShift) || UnityEngine.Input.GetKey(KeyCode.RightShift))
			{
				TriggerInputAction(InputEnum.RAW.KEY_SHIFT, overUI);
			}

			// Releasing one shift key while the other stays held fires KEY_SHIFT_UP, while
			// KEY_SHIFT keeps firing because of the other key.
			if (UnityEngine.Input.GetKeyUp(KeyCode.LeftShift) || UnityEngine.Input.GetKeyUp(KeyCode.RightShift))
			{
				TriggerInputAction(InputEnum.RAW.KEY_SHIFT_UP, overUI);
			}
			// mouse
			TriggerInputRange(InputEnum.RAW.MOUSE_POSITION_X, UnityEngine.Input.mousePosition.x, overUI);
			// Each axis of the screen-pixel mouse position goes out as its own range value every
			// frame, x before y.
			TriggerInputRange(InputEnum.RAW.MOUSE_POSITION_Y, UnityEngine.Input.mousePosition.y, overUI);
			// scroll
			TriggerInputRange(InputEnum.RAW.SCROLL, UnityEngine.Input.GetAxis("Mouse ScrollWheel"), overUI);
			// The scroll value just above is sent every frame, including 0 when the wheel is
			// still. AFTER_UPDATE then closes the frame.
			TriggerInputAction(InputEnum.RAW.AFTER_UPDATE, overUI);
		}

		/// <summary>
		/// Moves the shared pointer to the current mouse position and raycasts through the current
		/// EventSystem into the reused list. It returns true at the first hit on the UI layer and
		/// false when there is no EventSystem. For example, hits on a world object and on a UI
		/// panel give true, whatever order they come in.
		/// </summary>
		bool HasOverUiObject()
		{
			GetPointerData();

			if(pointer == null) 
			{
				return false;
			}

			pointer.position = UnityEngine.Input.mousePosition;
			// The list is reused across frames, so it is emptied before this frame's raycast.
			raycastResults.Clear();

			EventSystem.current.RaycastAll(pointer, raycastResults);

			foreach(RaycastResult result in raycastResults) 
			{
				if(result.gameObject.layer == LayerMask.NameToLayer(UI_LAYER_NAME)) 
				{
					return true;
				}
			}

			return false;
		}
	}
}
