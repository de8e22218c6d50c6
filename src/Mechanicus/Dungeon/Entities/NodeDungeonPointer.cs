/*
 * Map pointer that shows or hides itself by its distance from the camera. Awake records the
 * object's scale and collapses it to zero unless displayed starts true. Each Update measures from
 * the camera position plus the table offset and switches between zero and the recorded scale when
 * that distance crosses 8.5 units. Initialize passes the node to its data, whose Init is empty.
 */
using System;
using UnityEngine;
using DG.Tweening;
using ZenveVik.Interfaces.Triggers;

using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.HUD;
using Mechanicus.UI;

using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeDungeonPointer : SerializedMonoBehaviour, IPreparable, IInitializable
    {
        public static bool isMoving = false;

		[ReadOnly]
        public INodeControllable nodeControllable;

		public bool displayed = false;
		public float distance = 0;
		private Vector3 baseScale;
		
        [OdinSerialize, HideLabel, BoxGroup("Data"), DisableInPlayMode, DisableInEditorMode] public NodeDungeonPointerData data = new NodeDungeonPointerData();

        void IPreparable.Prepare()
		{
		}

		void IInitializable.Initialize()
        {
            data.Init(this);
        }

		void Awake() {
			// Captured before the scale is zeroed, so Update has the real scale to restore.
			baseScale = gameObject.transform.localScale;
			if (!displayed) {
				gameObject.transform.localScale = Vector3.zero;
			}
		}
		
		void Update() {
			distance = Vector3.Distance(DungeonManager.engine3D.containerCamera.transform.position + DungeonConfig.tableOffset, gameObject.transform.position);
			// Example: at distance 8.4 a hidden pointer appears, and at exactly 8.5 a shown one
			// hides. Scale is only written when the state changes.
			if (!displayed && distance < 8.5f) {
				displayed = true;
				gameObject.transform.localScale = baseScale;
			}
			else if (displayed && distance >= 8.5f) {
				displayed = false;
				gameObject.transform.localScale = Vector3.zero;
			}
		}
    }

    [Serializable]
    public class NodeDungeonPointerData
    {
        public Vector2 position;

        public void Init(NodeDungeonPointer node)
        {
        }
    }
}
