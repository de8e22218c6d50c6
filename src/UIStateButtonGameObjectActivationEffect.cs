/*
 * On every state change of the button, sets each target's active flag to the boolean mapped for
 * the new state.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIStateButtonGameObjectActivationEffect : UIStateButtonEffect
{
    public List<GameObject> target;
    public Mapper stateMap;

    [System.Serializable]
    public class Mapper : UIStateButtonMapper<bool>
    {
    }

    private void Awake()
    {
        Button.OnChangeState += s => target.ForEach(t =>
        {
            t.SetActive(stateMap.Get(s));
        });
    }
}
