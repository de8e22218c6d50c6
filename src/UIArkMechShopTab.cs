/*
 * Tab icon that brightens on hover and shows a selected overlay through Focus and Blur.
 */
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[ExecuteInEditMode]
public class UIArkMechShopTab : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Image icon;
    public Image iconSelected;
    public void Focus()
    {
        iconSelected.gameObject.SetActive(true);
    }

    public void Blur()
    {
        iconSelected.gameObject.SetActive(false);
    }

    /// <summary>
    /// ExecuteInEditMode makes this dimming run in the editor too; 0.8 grey is the resting tint and
    /// white is the hover tint.
    /// </summary>
    void OnEnable()
    {
        icon.color = new Color(0.8f, 0.8f, 0.8f);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        icon.color = Color.white;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        icon.color = new Color(0.8f, 0.8f, 0.8f);
    }
}
