/*
 * Imposes no condition: IsValid returns true in every case.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIConstraintTutoHidden : UIConstraint
{
    public override bool IsValid()
    {
        return true;
    }
}
