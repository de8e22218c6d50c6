/*
 * Raises an emerge platform. The game effect marks it emerged. The steps start its movement, tween
 * its transform over 3 with OutSine to the data position while keeping its current rotation, set
 * isPlatformActive and then stop the movement.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionEmergePlatformActivate : ActionItem<EmergePlatform>
    {
        /// <summary>
        /// This stays false until the callback step after the tween has run.
        /// </summary>
        public bool isPlatformActive;

        public ActionEmergePlatformActivate(EmergePlatform platform) : base(platform)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectEmergePlatformEmerge(item, true));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepEmergePlatformMoveStart(item));
            AppendStep(new StepTransformTweenTransform(item.transform, item.data.Position, item.transform.eulerAngles, 3, Ease.OutSine));
            AppendStep(new StepCallback(() => { isPlatformActive = true; }));
            AppendStep(new StepEmergePlatformMoveStop(item));
        }
    }
}
