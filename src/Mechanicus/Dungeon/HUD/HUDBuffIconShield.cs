using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    /// <summary>
    /// Buff icon that shows the shield amount of a BuffShield.
    /// </summary>
    public class HUDBuffIconShield : HUDBuffIcon
    {
        [SerializeField] private Text txtShieldAmount;

        public override void Refresh()
        {
            base.Refresh();
            
            // Refresh activates the icon, so it is shown after each refresh.
            gameObject.SetActive(true);
            // The buff is expected to be a BuffShield; any other buff type gives null here.
            var buffShield = buff as BuffShield;
            txtShieldAmount.text = buffShield.shieldAmount.ToString();

        }
    }
}
