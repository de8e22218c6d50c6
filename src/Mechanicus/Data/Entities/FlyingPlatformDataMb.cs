/*
 * Links a platform object in the scene to a FlyingPlatform node picked in the inspector. Setup
 * parents the node under this object, moves every other ISetupable below it into the node's
 * container, and then passes this object to the node's data. Picking a node in the inspector moves
 * this object onto the node's position.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities {
	public class FlyingPlatformDataMb : PlatformDataMb, ISetupable {
		[PropertyOrder(-1)]
		[SerializeField]
		[SceneObjectsOnly]
		[Required(InfoMessageType.Error)]
		[HideLabel]
		[BoxGroup("Node")]
		[OnValueChanged("OnNodeChanged")]
		private FlyingPlatform node;

		/// <summary>
		/// Required, so the inspector shows an error while it is unset. This class only stores it
		/// and the flag below.
		/// </summary>
		[Required(InfoMessageType.Error)]
		public Transform pathContainer;
		public bool activateEveryFullTurn;

		void ISetupable.Setup() {
			if (node == null) return;
			node.transform.SetParent(transform);

			// Move entities from here to new Node
			foreach (var setupable in GetComponentsInChildren<ISetupable>()) {
				var setupableTransform = setupable.gameObject.transform;
				// This component is also returned, and IsChildOf is true for the node itself, so
				// both are skipped. Anything that already sits under the node stays where it is.
				if (setupableTransform == transform || setupableTransform.IsChildOf(node.transform)) continue;
				setupableTransform.SetParent(node.nodeContainer);
			}

			// Setup data
			node.data.Setup(this);
		}

		/// <summary>
		/// The inspector calls this when the node field changes. A null node leaves the position as
		/// it was.
		/// </summary>
		private void OnNodeChanged() {
			if (node == null) return;
			transform.position = node.transform.position;
		}

		GameObject ISetupable.gameObject => gameObject;
	}
}
