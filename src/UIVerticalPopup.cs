/*
 * Builds a popup at runtime that stacks its children vertically, fits itself to them and closes by
 * destroying itself; CreateDropdown places such a popup over a target rect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(VerticalLayoutGroup))]
[RequireComponent(typeof(ContentSizeFitter))]
public class UIVerticalPopup : UIPrefabContainer
{
    public Action OnClose;

    public static UIVerticalPopup Create(Transform parent, Vector3 position)
    {
        var go = new GameObject("Vertical Popup");
        go.transform.SetParent(parent, false);

        var popup = go.AddComponent<UIVerticalPopup>();

        var layoutGroup = go.GetComponent<VerticalLayoutGroup>();
        var fitter = go.GetComponent<ContentSizeFitter>();


        layoutGroup.childControlHeight = true;
        layoutGroup.childControlWidth = true;
        layoutGroup.childForceExpandHeight = false;
        layoutGroup.childForceExpandWidth = false;

        fitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
        fitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;

        go.transform.position = position;
        go.transform.localScale = Vector3.one;

        // Close is assigned to the onExit member of an added UIPointerEvent component.
        var pointerEvent = go.AddComponent<UIPointerEvent>();
        pointerEvent.onExit = popup.Close;

        return popup;
    }


    public static UIVerticalPopup CreateDropdown(RectTransform target)
    {
        UIVerticalPopup popup = UIVerticalPopup.Create(target, target.position);
        RectTransform popupRect = popup.GetComponent<RectTransform>();
        // With the pivot at top-left and the anchors stretched over the target, the popup's
        // top-left corner sits on the target's top-left, so the fitted popup extends right and
        // down.
        popupRect.pivot = new Vector2(0, 1);
        popupRect.anchorMin = Vector2.zero;
        popupRect.anchorMax = Vector2.one;
        popupRect.anchoredPosition = Vector2.zero;

        return popup;
    }

    private void Close()
    {
        Debug.Log("Close");
        Destroy(gameObject);

        // Destroy is deferred to the end of the frame, so OnClose still runs while the popup
        // exists.
        if(OnClose != null) OnClose();
    }
}
