/*
 * Asset holding one sprite per button state, created through the UI/SpriteSwapConfig menu.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "UI/SpriteSwapConfig")]
public class UIStateButtonSpriteSwapEffectConfig : ScriptableObject
{
    public Sprite normal;
    public Sprite highlighted;
    public Sprite disabled;
    public Sprite pressed;
}
