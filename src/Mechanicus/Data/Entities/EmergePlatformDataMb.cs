/*
 * Links a platform object in the scene to an EmergePlatform node picked in the inspector. Setup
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
	public class EmergePlatformDataMb : PlatformDataMb, ISetupable {
		[PropertyOrder(-1)]
		[SerializeField]
		[SceneObjectsOnly]
		[Required(InfoMessageType.Error)]
		[HideLabel]
		[BoxGroup("Node")]
		[OnValueChanged("OnNodeChanged")]
		private EmergePlatform node;

		void ISetupable.Setup() {
			if (node == null) return;
			node.transform.SetParent(transform);

			// Move entities from here to new Node
			foreach (var setupable in GetComponentsInChildren<ISetupable>()) {
				var setupableTransform = setupable.gameObject.transform;
				// GetComponentsInChildren also returns this component, and IsChildOf is true for
				// the node's own transform, so this object, the node and anything already under
				// the node are skipped. A nested setupable is moved directly into nodeContainer,
				// so it stops being nested.
				if (setupableTransform == transform || setupableTransform.IsChildOf(node.transform)) continue;
				setupableTransform.SetParent(node.nodeContainer);
			}

			// Setup data
			node.data.Setup(this);
		}

		/// <summary>
		/// Called through OnValueChanged when the field is edited in the inspector. Clearing the
		/// field leaves the position unchanged.
		/// </summary>
		private void OnNodeChanged() {
			if (node == null) return;
			transform.position = node.transform.position;
		}

		GameObject ISetupable.gameObject => gameObject;
	}
}
