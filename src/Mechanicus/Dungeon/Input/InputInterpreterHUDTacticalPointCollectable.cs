/*
 * Relays three tactical point collect inputs from the shared InputEvents fields to this class's
 * own C# events: click, pointer enter and pointer exit. EnableDependencies subscribes one private
 * dispatcher per input, and DisableDependencies unsubscribes the same three methods. Each
 * dispatcher passes the hacker node, the collectable node and the int through unchanged, with no
 * checks or conversion.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using ZenveVik.Inputs;

namespace Mechanicus.Dungeon.Input
{
	public class InputInterpreterHUDTacticalPointCollectable : InputInterpreter
	{
		public event Action<INodeHacker, INodeTacticalPointCollectable, int> OnTacticalPointCollectClick;
		public event Action<INodeHacker, INodeTacticalPointCollectable, int> OnTacticalPointCollectPointerEnter;
		public event Action<INodeHacker, INodeTacticalPointCollectable, int> OnTacticalPointCollectPointerExit;
		
		/// <summary>
		/// Clears subscribers of the three outward events. Listening to InputEvents is unaffected
		/// until DisableDependencies runs.
		/// </summary>
		public override void CleanEvents()
		{
			OnTacticalPointCollectClick = null;
			OnTacticalPointCollectPointerEnter = null;
			OnTacticalPointCollectPointerExit = null;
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

		/// <summary>
		/// Each Listen call has a twin Unlisten in DisableDependencies that names the same method,
		/// so adding an input here needs a line in both places.
		/// </summary>
		protected override void EnableDependencies()
		{
			InputEvents.OnTacticalPointCollectClick.Listen(DispatchTacticalPointCollectClick);
			InputEvents.OnTacticalPointCollectPointerEnter.Listen(DispatchTacticalPointCollectPointerEnter);
			InputEvents.OnTacticalPointCollectPointerExit.Listen(DispatchTacticalPointCollectPointerExit);
		}

		protected override void DisableDependencies()
		{
			InputEvents.OnTacticalPointCollectClick.Unlisten(DispatchTacticalPointCollectClick);
			InputEvents.OnTacticalPointCollectPointerEnter.Unlisten(DispatchTacticalPointCollectPointerEnter);
			InputEvents.OnTacticalPointCollectPointerExit.Unlisten(DispatchTacticalPointCollectPointerExit);
		}
		
		#endregion
		
		#region External communication

		/// <summary>
		/// The null-conditional invoke makes an input with no subscriber do nothing instead of
		/// throwing NullReferenceException; the other two dispatchers behave the same way.
		/// </summary>
		private void DispatchTacticalPointCollectClick(INodeHacker nodeHacker, INodeTacticalPointCollectable nodeTacticalPointCollectable, int nbTacticalPoint)
		{
			OnTacticalPointCollectClick?.Invoke(nodeHacker, nodeTacticalPointCollectable, nbTacticalPoint);
		}
		
		private void DispatchTacticalPointCollectPointerEnter(INodeHacker nodeHacker, INodeTacticalPointCollectable nodeTacticalPointCollectable, int nbTacticalPoint)
		{
			OnTacticalPointCollectPointerEnter?.Invoke(nodeHacker, nodeTacticalPointCollectable, nbTacticalPoint);
		}
		
		private void DispatchTacticalPointCollectPointerExit(INodeHacker nodeHacker, INodeTacticalPointCollectable nodeTacticalPointCollectable, int nbTacticalPoint)
		{
			OnTacticalPointCollectPointerExit?.Invoke(nodeHacker, nodeTacticalPointCollectable, nbTacticalPoint);
		}
		
		#endregion
	}
}
