/*
 * Copies a UIFullButtonConfig's sprites onto the button's images; icon and halo are optional,
 * while background and border must be assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFullButton : UIIconButton
{
    public Image background;
    public Image border;
    public Image halo;

    public void Setup(UIFullButtonConfig buttonConfig)
    {
        if(icon)
        {
            icon.sprite = buttonConfig.icon;
        }

        background.sprite = buttonConfig.background;

        border.sprite = buttonConfig.border;

        if (halo != null) halo.sprite = buttonConfig.halo;
    }
}
