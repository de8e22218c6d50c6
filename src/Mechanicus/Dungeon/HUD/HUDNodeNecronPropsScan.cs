/*
 * Pops up a scan button for a NodeNecronProps node and dispatches the scan input event for that
 * node when clicked. Show stores the node, activates the object, grows it from zero to full scale
 * over 0.2 seconds and sets whether the button can be pressed; Hide only deactivates it.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDNodeNecronPropsScan : HUDElement
    {
        // PRIVATE ---------------------------------------------------------------------------------

        private NodeNecronProps node;

        // METHODS ---------------------------------------------------------------------------------
        // METHODS ---------------------------------------------------------------------------------
        // METHODS ---------------------------------------------------------------------------------

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Setup the scan button
        /// </summary>
        public void Show(NodeNecronProps node, bool enabled)
        {
            // Reset
            this.node = node;

            // Show
            gameObject.SetActive(true);

            // Reset
            transform.localScale = Vector3.zero;
            // Stops a grow tween left running by an earlier Show so two tweens don't fight over
            // the scale.
            transform.DOKill();
            transform.DOScale(Vector3.one, 0.2f);

            // Button
            GetComponentInChildren<Button>().interactable = enabled;
        }

        public void OnClick()
        {
            // Sends whichever node the latest Show stored.
            InputEvents.OnScan.Dispatch(node);
        }
    }
}
