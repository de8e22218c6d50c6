/*
 * Swaps an Image's sprite to match the button state. Awake optionally fills the state map from a
 * shared config, keeps a snapshot of it for RevertMapper, and subscribes ChangeState to the
 * button's state changes.
 */
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;

public class UIStateButtonSpriteSwapEffect : UIStateButtonEffect
{
    public Image target;
    public bool useConfig;

    [ShowIf("useConfig", true)]
    public UIStateButtonSpriteSwapEffectConfig config;

    [HideIf("useConfig", true)]
    public Mapper stateMap;

    private Mapper oldMapper;

    protected void Awake()
    {
        if (useConfig && config)
        {
            Setup(config);
        }

        // The snapshot copies each sprite into a new Mapper, so later assignments to stateMap's
        // fields leave it unchanged.
        oldMapper = new Mapper();
	    oldMapper.normal = stateMap.normal;
	    oldMapper.highlight = stateMap.highlight;
	    oldMapper.disabled = stateMap.disabled;
	    oldMapper.pressed = stateMap.pressed;

        Button.OnChangeState += ChangeState;
    }

    private void Setup(UIStateButtonSpriteSwapEffectConfig config)
    {
        stateMap.normal = config.normal;
        stateMap.highlight = config.highlighted;
        stateMap.disabled = config.disabled;
        stateMap.pressed = config.pressed;
    }

    private void ChangeState(UIStateButton.STATE state)
    {
        if (target == null) return;
        if (stateMap == null) return;
        target.sprite = stateMap.Get(state);
    }

    public void RevertMapper()
    {
        if (oldMapper != null)
        {
            stateMap = oldMapper;
            return;
        }
        
        // Unsubscribing first keeps the handler from being attached twice when it is re-added
        // below.
        Button.OnChangeState -= ChangeState;

        if (useConfig && config)
        {
            Setup(config);
        }

        oldMapper = new Mapper();
	    oldMapper.normal = stateMap.normal;
	    oldMapper.highlight = stateMap.highlight;
	    oldMapper.disabled = stateMap.disabled;
	    oldMapper.pressed = stateMap.pressed;

        Button.OnChangeState += ChangeState;

        stateMap = oldMapper;
    }

    /// <summary>
    /// A concrete subclass gives the generic mapper a type Unity can serialize in the inspector.
    /// </summary>
    [System.Serializable]
    public class Mapper : UIStateButtonMapper<Sprite> { }
}
