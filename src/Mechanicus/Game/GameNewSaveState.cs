/*
 * Builds the data for a new game. NewGame first creates a save with SaveManager.New. It then fills
 * that save in a fixed order with starting resources, canticles, techpriests, blueprints, troops
 * and ship skills, all taken from GameConfig defaults. Each step after the first writes through
 * SaveManager.Get().dataArk, except InitResources, which sets static values on
 * ArkMechanicusConfig.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.Config;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;

namespace Mechanicus.Game
{
  public static class GameNewSaveState
  {
    public static void NewGame()
    {
      SaveManager.New();
      InitResources();
      InitCanticles();
      InitTechpriestData();
      InitBlueprints();
      InitAvailableTroops();
      InitShipTechs();
    }

    private static void InitResources()
    {
      // These values live on ArkMechanicusConfig rather than in dataArk; resources start at 0 and
      // the countdown starts at the new-game value from GameplayConfig.
      ArkMechanicusConfig.ResourceDataOwned     = 0;
      ArkMechanicusConfig.OverallNecronCountdown = GameplayConfig.NEW_GAME_OVERALL_AWAKENING_NECRON;
    }

    private static void InitCanticles()
    {
      // Clearing first leaves only the default canticles in the list.
      SaveManager.Get().dataArk.canticles.owneds.Clear();

      var canticleConfig = AssetLibrary.Get<MechanicusLibrary>().canticleConfig;
      // Each DEFAULT_CANTICLES entry passes its key and value to GetCanticle.
      foreach (var cantic in GameConfig.DEFAULT_CANTICLES) 
		SaveManager.Get().dataArk.canticles.owneds.Add(canticleConfig.GetCanticle(cantic.Key, cantic.Value));
    }

    private static void InitTechpriestData()
    {
      SaveManager.Get().dataArk.team.techpriestsData.Clear();
      foreach (var techDat in GameConfig.GetDefaultTechpriests())
      {
        // The as cast gives null if Create returns something other than TechpriestData, and that
        // null would still be added.
        var data = Mechanicus.ArkMechanicus.Entities.EntityData.Create(techDat) as Mechanicus.ArkMechanicus.Entities.TechpriestData;
        SaveManager.Get().dataArk.team.techpriestsData.Add(data);
      }
    }

    private static void InitBlueprints()
    {
      SaveManager.Get().dataArk.tech.ClearBlueprints();
      foreach (var blueprint in GameConfig.GetDefaultBlueprints()) SaveManager.Get().dataArk.tech.UnlockBlueprint(blueprint);
    }

    private static void InitAvailableTroops()
    {
      // Unlike the steps above, troops and ship skills are added without clearing first; slot
      // counts are fixed at 4 techpriests and 2 troops.
      foreach (var troops in GameConfig.GetDefaultTroops()) SaveManager.Get().dataArk.team.UnlockedTroop(troops);
      SaveManager.Get().dataArk.team.nbTechpriestSlots = 4;
      SaveManager.Get().dataArk.team.nbTroopSlots = 2;
    }

    private static void InitShipTechs()
    {
      foreach (var shipSkill in Mechanicus.Config.GameConfig.GetDefaultShipSkills()) SaveManager.Get().dataArk.tech.AddShipSkill(shipSkill);
    }
  }
}
