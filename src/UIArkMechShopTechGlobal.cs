/*
 * Adds nothing to UIPanel; all behaviour is inherited from it.
 */
using Mechanicus.ArkMechanicus.Config;
using UnityEngine;
using UnityEngine.UI;

public class UIArkMechShopTechGlobal : UIPanel
{   
}
