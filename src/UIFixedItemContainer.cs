/*
 * Holds inspector references to a banner image, a title text and a list of item slots.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class UIFixedItemContainer: MonoBehaviour
{
    public UnityEngine.UI.Image banner;
    public TextMeshProUGUI title;
    public List<UIPrefabItemContainer> items;
}
