/*
 * Base container: Clear destroys its children, Push parents a new one while keeping its local
 * layout, and OnEach visits each child, last one first.
 */
using System;
using UnityEngine;

public class UIPrefabContainer : MonoBehaviour
{
    public void Clear()
    {
        // Destroy takes effect at the end of the frame, so childCount does not fall while this
        // loop runs.
        for (int i = transform.childCount -1; i >= 0; i--)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
    }

    public virtual void Push(Transform target)
    {
        target.SetParent(transform, false);
    }

    public void OnEach(Action<GameObject> action)
    {
        for (int i = transform.childCount -1; i >= 0; i--)
        {
            action(transform.GetChild(i).gameObject);
        }
    }

    public void OnEach<T>(Action<T> action)
    {
        for (int i = transform.childCount -1; i >= 0; i--)
        {
            var c = transform.GetChild(i).GetComponent<T>();
            if (c != null) action(c);
        }
    }
}
