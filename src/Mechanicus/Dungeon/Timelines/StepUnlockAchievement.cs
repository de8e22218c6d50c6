/*
 * Timeline step that asks the current platform, through Platform.Get(), to unlock the achievement
 * given to its constructor when the step starts; Update returns true on every call.
 */
using ZenveVik.Platform;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepUnlockAchievement : Step
    {
        PlatformAchievement achievement;

        public StepUnlockAchievement(PlatformAchievement achievement)
        {
            this.achievement = achievement;
        }

        public override void Start()
        {
            ZenveVik.Platform.Platform.Get().UnlockAchievement(achievement);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
