/*
 * Formats a signed amount into a text label. SetNumber puts "+ " before the number, or "- " when
 * substract is true, so 3 with substract set shows "- 3" and 2.5 without it shows "+ 2.5".
 */
using ZenveVik.Inputs;
using DG.Tweening;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.UI
{
    using Mechanicus.ArkMechanicus.UI;
    using Mechanicus.Dungeon.HUD;
    using Mechanicus.UI.Window;

    using UnityEngine;
    using UnityEngine.UI;

    public class UIResourceItem : MonoBehaviour
    {
        [SerializeField]
        private Text txtNumber;

        public void SetNumber(float number, bool substract = false)
        {
            this.txtNumber.text = (!substract ? "+ " : "- ") + number;
        }

    }
}
