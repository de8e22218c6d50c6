/*
 * Forwards the shared move cancel and move validate input events to this class's own C# events.
 * EnableDependencies subscribes its private handlers to the InputEvents fields, and each handler
 * re-raises the matching event. DisableDependencies removes the same handlers.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Inputs;

namespace Mechanicus.Dungeon.Input
{
	public class InputInterpreterHUDMoveValidate : InputInterpreter
	{
		public event Action OnBtnMoveCancel;
		public event Action OnBtnMoveValidate;
		
		/// <summary>
		/// Drops this interpreter's own subscribers only. The InputEvents listeners stay attached
		/// until DisableDependencies removes them.
		/// </summary>
		public override void CleanEvents()
		{
			OnBtnMoveCancel = null;
			OnBtnMoveValidate = null;
		}
		
		#region Setup
		
		protected override void SetupBindings()
		{
			
		}
		
		public override IEnumerable<Type> GetDependencies()
		{
			return null;
		}
		
		#endregion
		
		#region MonoBehaviour system

		protected override void EnableDependencies()
		{
			InputEvents.OnBtnMoveCancel.Listen(BtnMoveCancel);
			InputEvents.OnBtnMoveValidate.Listen(BtnMoveValidate);
		}

		protected override void DisableDependencies()
		{
			InputEvents.OnBtnMoveCancel.Unlisten(BtnMoveCancel);
			InputEvents.OnBtnMoveValidate.Unlisten(BtnMoveValidate);
		}
		
		#endregion
		
		#region External communication

		private void BtnMoveCancel()
		{
			OnBtnMoveCancel?.Invoke();
		}

		private void BtnMoveValidate()
		{
			OnBtnMoveValidate?.Invoke();
		}
		
		#endregion
	}
}
