/*
 * Holds actions in FIFO order; each Next call dequeues and invokes one, and does nothing when the
 * queue is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIActionQueue
{
    Queue<System.Action> actionQueue = new Queue<System.Action>();

    public void EnqueueAction(System.Action action)
    {
        actionQueue.Enqueue(action);
    }

    public void Next()
    {
        if(actionQueue.Count > 0)
            actionQueue.Dequeue().Invoke();
    }

    public void Clear()
    {
        actionQueue.Clear();
    }
}
