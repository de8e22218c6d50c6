/*
 * Character stats panel holding serialized references to a name, a level, three gauges and six
 * stat rows. The class itself only switches its own GameObject on and off and writes nothing into
 * those widgets.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using UnityEngine.UI;


namespace Mechanicus.Dungeon.UI
{
    public class UICharacs : MonoBehaviour
        , IUIElement
    {
        [SerializeField]
        private UIText labelName = null;

        [SerializeField]
        private UIText level = null;

        [SerializeField]
        private UILife health = null;

        [SerializeField]
        private UILife armorRange = null;

        [SerializeField]
        private UILife armorMelee = null;

        [SerializeField]
        private UICharac characSTR = null;

        [SerializeField]
        private UICharac characDEX = null;

        [SerializeField]
        private UICharac characDOD = null;

        [SerializeField]
        private UICharac characCRIT = null;

        [SerializeField]
        private UICharac characCRITATK = null;

        [SerializeField]
        private UICharac characMOV = null;

        public void Initialize()
        {
        }

        /// <summary>
        /// The node argument is not read; this behaves exactly like the plain Show.
        /// </summary>
        public void Show(INodeAttributable nodeAttributable)
        {
            Show();
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
