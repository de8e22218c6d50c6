/*
 * Asset holding the four sprites that UIFullButton.Setup applies to a button.
 */
using UnityEngine;
using UnityEngine.UI;

[CreateAssetMenu(menuName="UI/FullButtonConfig")]
public class UIFullButtonConfig : ScriptableObject
{
    public Sprite background;
    public Sprite icon;
    public Sprite border;
    public Sprite halo;
}
