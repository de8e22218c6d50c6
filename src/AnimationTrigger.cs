/*
 * Provides inspector buttons that each fire a named Animator trigger on every
 * NodeRenderer3DModelScarabs model held by the sibling NodeRenderer3D, so each animation can be
 * tested by hand. Each button passes a string equal to its own method name, which must match a
 * trigger parameter in the Animator.
 */
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.Engine3D;
using System;

[RequireComponent(typeof(NodeRenderer3D))]
public class AnimationTrigger : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake; the RequireComponent attribute guarantees the component exists on this
    /// object.
    /// </summary>
    NodeRenderer3D nodeRenderer;

    void Awake()
    {
        nodeRenderer = GetComponent<NodeRenderer3D>();
    }

    /// <summary>
    /// Sets the trigger on every model Gets returns, so a renderer with several models animates
    /// them together; an empty result does nothing.
    /// </summary>
    void Trigger(String triggerName)
    {
        foreach (NodeRenderer3DModelScarabs node3d in nodeRenderer.Gets<NodeRenderer3DModelScarabs>())
        {
            node3d.Animator.SetTrigger(triggerName);
        }
    }

    #region Buttons

    [Button]
    void Awake_End()
    {
        Trigger("Awake_End");
    }

    [Button]
    void Walk()
    {
        Trigger("Walk");
    }

    [Button]
    void Walk_End()
    {
        Trigger("Walk_End");
    }

    [Button]
    void Attack_FeederMandibles()
    {
        Trigger("Attack_FeederMandibles");
    }

    [Button]
    void Dodge()
    {
        Trigger("Dodge");
    }

    [Button]
    void Hurt_Melee()
    {
        Trigger("Hurt_Melee");
    }

    [Button]
    void Hurt_Melee_Death()
    {
        Trigger("Hurt_Melee_Death");
    }

    [Button]
    void Hurt_Range()
    {
        Trigger("Hurt_Range");
    }

    [Button]
    void Hurt_Range_Death()
    {
        Trigger("Hurt_Range_Death");
    }

    [Button]
    void Hurt_End()
    {
        Trigger("Hurt_End");
    }

    [Button]
    void Pushback()
    {
        Trigger("Pushback");
    }

    [Button]
    void Pushback_Death()
    {
        Trigger("Pushback_Death");
    }

    [Button]
    void Pushback_End()
    {
        Trigger("Pushback_End");
    }

    #endregion
}
