/*
 * Holds one item at a time: Push clears the old children and places the new one at its anchor
 * point.
 */
using UnityEngine;

public class UIPrefabItemContainer: UIPrefabContainer
{
    public override void Push(Transform target)
    {
        if(transform.childCount > 0)
        {
            Clear();
        }

        base.Push(target);

        target.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }
}
