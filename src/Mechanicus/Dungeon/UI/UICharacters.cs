/*
 * Keeps a row of character buttons, one per playable node, inside a prefab container and passes
 * selection, refresh and enable state on to them. SetCharacters rebuilds the row. The other
 * methods walk the container's children and let each button handle the given node. Initialize
 * leaves the panel hidden until Show is called. Every child of the container is expected to carry
 * a UIBtnCharacter, since each loop calls it through GetComponent.
 */
using System.Collections.Generic;
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
    public class UICharacters : MonoBehaviour, IUIElement
    {
        /// <summary>
        /// Prefab cloned once for each node by SetCharacters.
        /// </summary>
        [SerializeField] private UIBtnCharacter prBtnCharacter;
        [SerializeField] private UIPrefabContainer prefabContainer;

        public void Initialize()
        {
            Hide();
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Every given node is paired with every button, so 3 nodes and 4 buttons make 12 Enable
        /// calls; each UIBtnCharacter receives the node and handles it itself. A null sequence does
        /// nothing.
        /// </summary>
        public void Enable(IEnumerable<INodePlayable> nodePlayables)
        {
            if (nodePlayables == null)
            {
                return;
            }

            foreach (INodePlayable nodePlayable in nodePlayables)
            {
                foreach (Transform child in prefabContainer.transform)
                {
                    child.GetComponent<UIBtnCharacter>().Enable(nodePlayable);
                }
            }
        }

        public void Disable(IEnumerable<INodePlayable> nodePlayables)
        {
            if (nodePlayables == null)
            {
                return;
            }

            foreach (INodePlayable nodePlayable in nodePlayables)
            {
                foreach (Transform child in prefabContainer.transform)
                {
                    child.GetComponent<UIBtnCharacter>().Disable(nodePlayable);
                }
            }
        }

        /// <summary>
        /// The container is cleared before building, so a second call leaves only the second set of
        /// buttons; a null sequence returns before clearing and keeps the old buttons.
        /// </summary>
        public void SetCharacters(IEnumerable<INodePlayable> nodePlayables)
        {
            if (nodePlayables == null)
            {
                return;
            }

            prefabContainer.Clear();

            foreach (INodePlayable nodePlayable in nodePlayables)
            {
                // Created without a parent; Push then places the new transform in the container.
                var uiBtnCharacter = Instantiate(prBtnCharacter);
                uiBtnCharacter.Populate(nodePlayable);
                prefabContainer.Push(uiBtnCharacter.transform);
            }
        }

        public void Refresh(INodePlayable nodePlayable)
        {
            if (nodePlayable == null)
            {
                return;
            }

            foreach (Transform child in prefabContainer.transform)
            {
                child.GetComponent<UIBtnCharacter>().Refresh(nodePlayable);
            }
        }

        public void Select(INodePlayable nodePlayable)
        {
            if (nodePlayable == null)
            {
                return;
            }

            foreach (Transform child in prefabContainer.transform)
            {
                child.GetComponent<UIBtnCharacter>().Select(nodePlayable);
            }
        }

        /// <summary>
        /// Unlike the other per-node methods there is no null check here, so a null node is passed
        /// on to every button.
        /// </summary>
        public void UnSelect(INodePlayable nodePlayable)
        {
            foreach (Transform child in prefabContainer.transform)
            {
                child.GetComponent<UIBtnCharacter>().UnSelect(nodePlayable);
            }
        }
    }
}
