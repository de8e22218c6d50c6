/*
 * Timeline step that deactivates the game object held in BattleManager.go when it starts; Update
 * returns true on every call.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepBattleHide : Step
    {
        public StepBattleHide()
        {
        }

        public override void Start()
        {
            BattleManager.go.SetActive(false);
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
