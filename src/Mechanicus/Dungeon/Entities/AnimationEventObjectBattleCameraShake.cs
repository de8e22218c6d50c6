/*
 * Scriptable asset that, when played as an animation event, shakes the battle camera by the trauma
 * amount set in the inspector.
 */
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.Utils.Animations;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [CreateAssetMenu(menuName = "AnimationEventObject/Battle Camera Shake")]
    public class AnimationEventObjectBattleCameraShake : ScriptableObject, IAnimationEventObject
    {
        [SerializeField] private float trauma;

        void IAnimationEventObject.Play()
        {
            BattleManager.engine3D.containerCamera.Shake(trauma);
        }
    }
}
