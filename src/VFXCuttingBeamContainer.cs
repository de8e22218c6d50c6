/*
 * Cutting beam attack. The beam stays inactive until Play, which shows it, raises destination
 * reached at once and plays the hit at the target. When the beam raises OnEnded, completion is
 * raised and Destroy follows 0.2 seconds later.
 */
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

public class VFXCuttingBeamContainer : VFXProjectileContainer
{
    public VFX hit;
    public VFXCuttingBeamBeam beam;

    protected override void InitializeVfx()
    {
        AddVfx(hit);
        AddVfx(beam);
        beam.gameObject.SetActive(false);
    }

    public override void SetDestination(Vector3 destination)
    {
        base.SetDestination(destination);
        hit.SetPosition(destination, destination - transform.position, true);
        beam.SetDestination(destination);
    }

    public override void Play()
    {
        beam.gameObject.SetActive(true);

        beam.OnEnded += BeamOnOnEnded;
        beam.Play();

        TriggerOnDestinationReached();
        hit.Play();
    }

    private void BeamOnOnEnded(VFX vfx)
    {
        beam.OnEnded -= BeamOnOnEnded;

        TriggerOnCompleted();

        // The 0.2 second delay outlasts the beam's 0.1 second width fade.
        TimeManager.Delay(0.2f, Destroy);
    }
}
