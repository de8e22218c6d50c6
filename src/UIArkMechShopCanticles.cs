/*
 * Drives the canticle list and a single preview card. Refresh initializes each active list item,
 * points its hover callbacks at Preview and UnPreview, and replaces the hidden card with a new
 * instance; the card then shows a canticle while one is hovered.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Config;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using Mechanicus.UI;
using ZenveVik.AssetLibrary;
using System.Collections.Generic;
using UnityEngine;

public class UIArkMechShopCanticles : MonoBehaviour
{
    [SerializeField]
    private UICanticleCard canticleCardPrefab;
    private UICanticleCard canticleCardPreview;
    [SerializeField]
    private GameObject canticleCardContainerGo;

    private List<UIArkMechShopCanticleItem> canticleItems;
    [SerializeField]
    private GameObject containerCanticleItemGo;

    public void Refresh()
    {
        canticleItems = new List<UIArkMechShopCanticleItem>();
        // Without includeInactive, items on inactive objects are neither refreshed nor wired.
        foreach (UIArkMechShopCanticleItem canticleItem in containerCanticleItemGo.GetComponentsInChildren<UIArkMechShopCanticleItem>())
        {
            canticleItem.Initialize();
            canticleItem.onRollover = Preview;
            canticleItem.onRollout = UnPreview;
        }

        if (canticleCardPreview)
        {
            // Destroy takes effect at the end of the frame; the reference is overwritten right
            // after, so only the new card is used.
            Destroy(canticleCardPreview.gameObject);
        }

        canticleCardPreview = Instantiate(canticleCardPrefab, canticleCardContainerGo.transform);
        canticleCardPreview.gameObject.SetActive(false);

    }

    private void Preview(Mechanicus.Data.Canticles.Canticle canticle)
    {
        if (canticle == null)
        {
            return;
        }

        canticleCardPreview.gameObject.SetActive(true);
        canticleCardPreview.Initialize(canticle);
    }

    private void UnPreview()
    {
        if (canticleCardPreview != null)
        {
            canticleCardPreview.gameObject.SetActive(false);
        }
    }
}
