/*
 * Base for a canticle's effect task. SetCanticle must run before CanExecute or before either
 * target query, because both queries call canticle.IsValid. Subclasses supply the effect in
 * Execute and a usability check in CanExecute. The target queries let both use the same filtered
 * set of living, active Mechanicus units.
 */
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;
using System.Collections.Generic;

public abstract class TaskCanticleExecute : Task
{
  protected Canticle canticle;

  public abstract ActionErrorConfig.ERROR CanExecute();

  protected TaskCanticleExecute()
  {
  }

  public void SetCanticle(Canticle canticle)
  {
    this.canticle = canticle;
  }

  /// <summary>
  /// Yields lazily, so every enumeration searches the units again and reflects their current state.
  /// Units that pass the canticle's filter but are not INodeDestroyable are dropped.
  /// </summary>
  protected IEnumerable<INodeDestroyable> GetMechanicusDestroyableTargets()
  {
    IList<INodeControllable> controllables = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());
    foreach (INodeControllable controllable in controllables)
    {
      bool validTarget = canticle.IsValid(controllable);
      if (validTarget && controllable is INodeDestroyable destroyable)
        yield return destroyable;
    }
  }

  /// <summary>
  /// Same search and filter as above, without the destroyable narrowing.
  /// </summary>
  protected IEnumerable<INodeControllable> GetMechanicusControllableTargets()
  {
    IList<INodeControllable> controllables = SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer());
    foreach (INodeControllable controllable in controllables)
    {
      bool validTarget = canticle.IsValid(controllable);
      if (validTarget)
        yield return controllable;
    }
  }
}
