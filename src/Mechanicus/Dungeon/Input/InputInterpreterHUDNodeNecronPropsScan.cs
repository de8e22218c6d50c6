/*
 * Relays scan input. While enabled, it listens to InputEvents.OnScan and re-raises the received
 * NodeNecronProps through its own OnScan event; the null-conditional invoke makes the relay do
 * nothing when there are no subscribers.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using ZenveVik.Inputs;

namespace Mechanicus.Dungeon.Input
{
	public class InputInterpreterHUDNodeNecronPropsScan : InputInterpreter
	{
		public event Action<NodeNecronProps> OnScan;
		
		/// <summary>
		/// Clearing OnScan leaves the InputEvents subscription in place; only DisableDependencies
		/// removes it.
		/// </summary>
		public override void CleanEvents()
		{
			OnScan = null;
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
			InputEvents.OnScan.Listen(Scan);
		}

		protected override void DisableDependencies()
		{
			InputEvents.OnScan.Unlisten(Scan);
		}
		
		#endregion
		
		#region External communication

		private void Scan(NodeNecronProps node)
		{
			OnScan?.Invoke(node);
		}
		
		#endregion
	}
}
