/*
 * Static helpers that make effect instances from prefabs and start them. Get and GetContainer
 * instantiate a copy of the prefab and return the same component type from that copy. The Play
 * helpers place or aim an effect or container, set its destination where one applies, and call
 * Play.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs{
public static class VFXManager {
    /// <summary>
    /// The returned component belongs to the new instance, not to the prefab.
    /// </summary>
    public static T Get<T>(T prefab) where T : VFX{
        var gOb = GameObject.Instantiate(prefab.gameObject);
        return gOb.GetComponent<T>();
    }
    
    public static T GetContainer<T>(T prefab) where T : VFXContainer{
        var gOb = GameObject.Instantiate(prefab.gameObject);
        return gOb.GetComponent<T>();
    }

    public static void PlayProjectile(VFXProjectile vfx, Vector3 position, Vector3 destination){
        // The position is set before the destination because SetDestination may turn the effect
        // with LookAt.
        vfx.SetPosition(position, destination-position);
        vfx.SetDestination(destination);
        vfx.Play();
    }

    public static void Play(VFX vfx, Vector3 position, Vector3 direction){
        vfx.SetPosition(position, direction);
        vfx.Play();
    }
    public static void PlayProjectileContainer(VFXProjectileContainer container, Vector3 position, Vector3 destination){
        container.SetPosition(position, destination-position);
        container.SetDestination(destination);
        container.Play();
    }
    /// <summary>
    /// Uses the Transform overload, so the container keeps following startTransform every
    /// LateUpdate and re-aims at the destination.
    /// </summary>
    public static void PlayProjectileContainer(VFXProjectileContainer container, Transform startTransform, Vector3 destination){
        container.SetPosition(startTransform, destination);
        container.SetDestination(destination);
        container.Play();
    }
    public static void PlayContainer(VFXContainer container, Vector3 position, Vector3 direction){
        container.SetPosition(position, direction);
        container.Play();
    }
}
}
