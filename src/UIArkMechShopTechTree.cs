/*
 * Only holds an Inspector-editable list of ribbon objects; it has no behaviour.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Saves;
using ZenveVik.AssetLibrary;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIArkMechShopTechTree : MonoBehaviour
{
    public List<GameObject> ribbons = new List<GameObject>();
}
