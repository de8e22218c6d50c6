/*
 * Timeline step that reactivates the game object held in BattleManager.go when it starts; Update
 * returns true on every call.
 */
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepBattleShow : Step
    {
        public StepBattleShow()
        {
        }

        public override void Start()
        {
            BattleManager.go.SetActive(true);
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
