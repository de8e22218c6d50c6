/*
 * Replaces DungeonManager.canticles with a fresh copy of itself and updates the canticle button
 * with the number still usable. All three test-mode branches copy the list in the same way, so the
 * mode does not change the result.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
  public class TaskCanticleInitialize : Task
  {
    public override IEnumerator Execute()
    {
      List<Canticle> canticles = new List<Canticle>();
       switch (DungeonManager.testMod)
       {
         case DungeonManager.TEST_MOD.ROOM:
           foreach (Canticle canticle in DungeonManager.canticles)
           {
             canticles.Add(canticle);
           }
           break;
         case DungeonManager.TEST_MOD.DUNGEON:
           foreach (Canticle canticle in DungeonManager.canticles)
           {
             canticles.Add(canticle);
           }
           break;
         default:
           foreach (Canticle canticle in DungeonManager.canticles)
           {
             canticles.Add(canticle);
           }
           break;
       }

      // The new list is a separate object, so later changes to it leave the old list object
      // untouched.
      DungeonManager.canticles = canticles;
      // The count shown is total minus used. For example, 4 canticles with 1 used shows 3.
      AppendStep(new StepUIBtnCanticleRefresh(DungeonManager.canticles.Count - DungeonManager.canticlesUsed.Count));
      yield break;
    }
  }
}
