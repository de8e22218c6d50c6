using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using ZenveVik.TimeManager;

/// <summary>
/// Rod of covenant shot. Play starts the barrel, beam and hit together and reports destination
/// reached at once. When the beam ends, completion is reported and Destroy runs after a TimeManager
/// delay.
/// </summary>
public class VFXRodOfCovenantContainer : VFXProjectileContainer
{
    // Hit
    public VFX hit;
    // Barrel
    public VFX barrel;
    // Beam
    public VFXProjectile beam;

    protected override void InitializeVfx()
    {
        AddVfx(hit);
        AddVfx(barrel);
        AddVfx(beam);
    }

    public override void SetDestination(Vector3 destination)
    {
        base.SetDestination(destination);

        hit.SetPosition(destination, destination - transform.position);
        beam.SetDestination(destination);
    }

    public override void Play()
    {
        barrel.Play();
        beam.OnEnded += BeamOnOnEnded;
        beam.Play();

        TriggerOnDestinationReached();
        hit.Play();
        // Cleared only after every child effect has been started.
        startTransform = null;
    }

    private void BeamOnOnEnded(VFX vfx)
    {
        beam.OnEnded -= BeamOnOnEnded;
        TriggerOnCompleted();
        // Destroy waits 1 more, leaving the hit and barrel time to finish after the beam ends.
        TimeManager.Delay(1, Destroy);
    }
}
