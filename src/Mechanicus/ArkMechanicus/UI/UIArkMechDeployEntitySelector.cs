/*
 * Pop-up list for choosing an entity. Pop destroys the old entries, creates one item per entity,
 * stores the caller's callback and grows the panel vertically from zero height. When any item is
 * chosen, the callback runs, and the panel then collapses back to zero height and deactivates.
 */
#region
using System;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
#endregion

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeployEntitySelector : MonoBehaviour
    {
        public RectTransform container;

        public UIArkMechDeployEntitySelectorItem prefabEntityItem;     // Customize in the Inspector
        
        /// <summary>
        /// Callback from the latest Pop; each Pop replaces it.
        /// </summary>
        private Action<EntityData> onSelected;

        public void Pop(List<EntityData> entities, Action<EntityData> onSelected)
        {
            // Starting at a Y scale of 0 lets the DOScale at the end animate the panel opening
            // vertically over 0.15 seconds.
            transform.localScale = new Vector3(1, 0, 1);
            gameObject.SetActive(true);
            
            // We clean the panel before creating all the entities
            for (int i = container.childCount - 1; i >= 0; --i)
            {
                Destroy(container.GetChild(i).gameObject);
            }

            // Without a save manager it returns after the clearing step, leaving the panel active
            // and empty and keeping the previous callback.
            if (SaveManager.Get() == null)
                return;
            
            Debug.Log("Opening selector");

            // Then we create a UIArkMechDeployEntitySelectorItem for each entity in the save system
            foreach (var entity in entities)
            {
                var title = Instantiate(prefabEntityItem);
                title.GetComponent<RectTransform>().SetParent(container, false);
                title.Populate(entity);
                // Every item routes through OnSelected, so choosing any entry closes the panel the
                // same way.
                title.onSelected += OnSelected;
            }

            this.onSelected = onSelected;

            transform.DOScale(Vector3.one, 0.15f);
        }

        /// <summary>
        /// The callback runs before the 0.15-second collapse, and the GameObject is deactivated
        /// only when that tween completes.
        /// </summary>
        public void OnSelected(EntityData entity)
        {
            onSelected?.Invoke(entity);
            transform.DOScale(new Vector3(1, 0, 1), 0.15f).OnComplete(() =>
            {
                gameObject.SetActive(false);
            });
        }   
    }
}
