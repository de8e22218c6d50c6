/*
 * Cutting beam segment stretched along X to reach its target, with no launch or travel of its own.
 * DefineEnd ends it after duration seconds, and End fades the LineRenderer width to zero over 0.1
 * seconds.
 */
using ZenveVik.TimeManager;
using DG.Tweening;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

public class VFXCuttingBeamBeam : VFXProjectile
{
    public override void SetDestination(Vector3 destination)
    {
        base.SetDestination(destination);

        var distanceBetween = Vector3.Distance(destination, transform.position);

        // A target 8.684 units away gives an X scale of 2.
        var distance = distanceBetween / 4.342f;
        transform.localScale = new Vector3(distance, 1, 1);
    }

    protected override void LaunchProjectile()
    {
    }


    protected override void ProjectileEnd()
    {
    }

    protected override void DefineEnd()
    {
        TimeManager.Delay(duration, End);
    }

    protected override void End()
    {
        base.End();
        var line = GetComponent<LineRenderer>();

        DOTween.To(() => line.widthMultiplier, x => line.widthMultiplier = x, 0, 0.1f);
    }
}
