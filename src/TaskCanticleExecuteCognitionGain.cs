/*
 * Adds a fixed number of cognition points to the Mechanicus player and waits for the timeline to
 * drain. It refuses to run while the cognition gauge is full.
 */
using System.Collections;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;

public class TaskCanticleExecuteCognitionGain : TaskCanticleExecute
{
  /// <summary>
  /// Amount added per use. It is public so that it can be set from outside the class.
  /// </summary>
  public int cognitionPoints;

  public TaskCanticleExecuteCognitionGain()
  {
  }

  public override IEnumerator Execute()
  {
    yield return Execute(new TaskNodePlayerTacticalPointAdd(DungeonManager.GetMechanicus(), cognitionPoints));
    yield return WaitUntilTimelineEmpty.Default;
  }

  public override ActionErrorConfig.ERROR CanExecute()
  {
    if(SearchNodePlayerConstraints.IsCognitionGaugeFull())
      return ActionErrorConfig.ERROR.COGNITION_FULL;
    return ActionErrorConfig.ERROR.NONE;
  }
}
