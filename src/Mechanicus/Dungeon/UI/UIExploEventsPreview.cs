/*
 * Holds one UIExploEventPreview child per dungeon event. Show reuses the child already bound to
 * the event or instantiates the prefab, while Hide(event) and Interactable act on the first
 * matching child. All lookups compare each child's nodeEvent with ==. Initialize hides the
 * container and destroys every child.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UIExploEventsPreview : MonoBehaviour, IUIElement
    {
        [SerializeField] private UIExploEventPreview prefabEventPreview = null;

        public void Initialize()
        {
            Hide();
            RemoveAll();
        }

        public void Show(Entities.INodeDungeonEvent nodeEvent)
        {
            gameObject.SetActive(true);

            foreach (Transform child in transform)
            {
                // Every child is expected to carry a UIExploEventPreview component.
                UIExploEventPreview previewScript = child.gameObject.GetComponent<UIExploEventPreview>();
                if (previewScript.nodeEvent == nodeEvent)
                {
                    previewScript.Show(nodeEvent);
                    // Returning here stops a second preview from being created for the same event.
                    return;
                }
            }

            // The new preview is parented to this transform, and its local position is then reset
            // to zero.
            UIExploEventPreview preview = Instantiate(prefabEventPreview, Vector3.zero, Quaternion.identity, transform);
           preview.transform.localPosition = Vector3.zero;
           preview.Show(nodeEvent);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Only the first child bound to the event is hidden; its GameObject stays, so a later Show
        /// reuses it.
        /// </summary>
        public void Hide(Entities.INodeDungeonEvent nodeEvent)
        {
            foreach (Transform child in transform)
            {
                UIExploEventPreview previewScript = child.gameObject.GetComponent<UIExploEventPreview>();
                if (previewScript.nodeEvent == nodeEvent)
                {
                    previewScript.Hide();
                    break;
                }
            }
        }

        public void Interactable(Entities.INodeDungeonEvent nodeEvent, bool interactable)
        {
            foreach (Transform child in transform)
            {
                UIExploEventPreview previewScript = child.gameObject.GetComponent<UIExploEventPreview>();
                if (previewScript.nodeEvent == nodeEvent)
                {
                    previewScript.Interactable(interactable);
                    break;
                }
            }
        }

        public void RemoveAll()
        {
            // Destroy takes effect at the end of the frame, so enumerating the transform while
            // destroying does not skip children.
            foreach (Transform child in transform)
            {
                Destroy(child.gameObject);
            }
        }
    }
}
