/*
 * Builds a popup at runtime that lines its children up in a row and sizes itself to fit them.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(HorizontalLayoutGroup))]
[RequireComponent(typeof(ContentSizeFitter))]
public class UIHorizontalPopup : UIPrefabContainer
{
    public static UIHorizontalPopup Create(Transform parent, Vector3 position)
    {
        var go = new GameObject("Horizontal Popup");
        go.transform.SetParent(parent, false);

        // Adding the component also adds the required HorizontalLayoutGroup and ContentSizeFitter,
        // which is why the GetComponent calls below find them.
        var popup = go.AddComponent<UIHorizontalPopup>();

        var layoutGroup = go.GetComponent<HorizontalLayoutGroup>();
        var fitter = go.GetComponent<ContentSizeFitter>();

        // Children get their preferred size and are not stretched.
        layoutGroup.childControlHeight = true;
        layoutGroup.childControlWidth = true;
        layoutGroup.childForceExpandHeight = false;
        layoutGroup.childForceExpandWidth = false;

        fitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
        fitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;

        go.transform.position = position;
        go.transform.localScale = Vector3.one;

        return popup;
    }
}
