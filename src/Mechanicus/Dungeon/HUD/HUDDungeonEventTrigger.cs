/*
 * Shows a clickable marker for one dungeon node event, with its localized name, and reports clicks
 * through InputEvents.OnEventTriggered. Show must run before Interactable, because the button is
 * only looked up in Show.
 */
using I2.Loc;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDDungeonEventTrigger : HUDElement
    {
        [SerializeField]
        private Text txtName;

        private INodeDungeonEvent nodeEvent;
        private Button button;

        /// <summary>
        /// This stays false until the first Show after Initialize. While it is false, the pop-in
        /// waits a random 0 to 2 s; later shows pop in at once.
        /// </summary>
        private bool displayed = false;

        public override void Initialize()
        {
            base.Initialize();
            displayed = false;
        }

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show(INodeDungeonEvent nodeEvent, float scale)
        {
            this.nodeEvent = nodeEvent;
            gameObject.SetActive(true);
            button = GetComponentInChildren<Button>(true);
            if (txtName != null) txtName.text = LocalizationManager.GetTranslation(nodeEvent.GetDungeonEvent().infoboxName);
            // Starting at zero scale lets the 0.1 s tween grow the marker up to the given scale.
            gameObject.transform.localScale = Vector3.zero;
            gameObject.transform.DOScale(scale, 0.1f).SetDelay(displayed ? 0f : Random.Range(0f, 2f));
            nodeEvent.GetNode().gameObject.SafePlayOneShotAttached("event:/UI/UI_EXPLORATION/M_EXPLO_Apparitions_Icones_Portes_et_Objets");
            displayed = true;
        }

        public void Interactable(bool value)
        {
            button.interactable = value;
        }

        public void OnClick()
        {
            InputEvents.OnEventTriggered.Dispatch(nodeEvent);
        }
    }
}
