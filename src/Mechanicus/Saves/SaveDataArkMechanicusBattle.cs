/*
 * Records, per room, which room templates have already been fought, plus one ended/not-ended flag
 * for each of a fixed set of battle dialogs. SetDefaultValues builds an empty room map and gives
 * every dialog flag a fresh not-ended state, and DisableDialog swaps every flag for a fresh ended
 * state. AddBattle fills the map, creating a room's list on first use and keeping each template
 * once per room. The map is null until SetDefaultValues or a load fills it, so AddBattle must not
 * run before then.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Mechanicus.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data;

namespace Mechanicus.Saves
{
  public class SaveDataArkMechanicusBattle : SaveData
  {
    /// <summary>
    /// Maps each room to the templates fought there, with no template repeated within a room's list
    /// because AddBattle checks before adding. Keys are matched by RoomData's own equality.
    /// </summary>
    [SerializeField]
    private Dictionary<RoomData, List<RoomTemplateData.TEMPLATE>> battlesDone;

    /// <summary>
    /// Holds one flag. DisableDialog and SetDefaultValues assign new instances instead of changing
    /// existing ones, so code that kept a reference to an earlier instance still sees the old
    /// value.
    /// </summary>
    public class BattleDialogState
    {
      public bool isEnded;

      public BattleDialogState(bool isEnded)
      {
        this.isEnded = isEnded;
      }
    }

    /// <summary>
    /// Each dialog field below is null until SetDefaultValues or DisableDialog assigns it, and each
    /// is set separately, so adding a dialog means adding it to both methods.
    /// </summary>
    public BattleDialogState dialogCanoptekAcanthriteStart; 
    public BattleDialogState dialogCanoptekScarabStart;
    public BattleDialogState dialogCanoptekSpyderStart;
    public BattleDialogState dialogCanoptekSpyderSpawn;
    public BattleDialogState dialogCanoptekWraithStart;
    public BattleDialogState dialogCanoptekWraithInvisible;
    public BattleDialogState dialogNecronCryptekStart;
    public BattleDialogState dialogNecronDeathmarkStart;
    public BattleDialogState dialogNecronDestroyerStart;
    public BattleDialogState dialogNecronFlayedOneStart;
    public BattleDialogState dialogNecronHeavyDestroyerStart;
    public BattleDialogState dialogImmortalGaussStart;
    public BattleDialogState dialogImmortalTeslaStart;
    public BattleDialogState dialogNecronLordStart;
    public BattleDialogState dialogNecronLychguardShieldStart;
    public BattleDialogState dialogNecronLychguardShieldCounterAttack;
    public BattleDialogState dialogNecronLychguardWarscytheStart;
    public BattleDialogState dialogNecronPraetorianPcStart;
    public BattleDialogState dialogNecronPraetorianRoCStart;
    public BattleDialogState dialogNecronVargardStart;
    public BattleDialogState dialogNecronWarriorStart;


    [OnSerializing]
    internal void OnSerializingMethod(StreamingContext context)
    {
    }

    [OnDeserialized]
    internal void OnDeserializedMethod(StreamingContext context)
    {
    }

    /// <summary>
    /// Replacing the dictionary drops every battle recorded before, not just the dialog flags.
    /// </summary>
    public override void SetDefaultValues()
    {
      battlesDone = new Dictionary<RoomData, List<RoomTemplateData.TEMPLATE>>();
      dialogCanoptekAcanthriteStart = new BattleDialogState(false);
      dialogCanoptekScarabStart = new BattleDialogState(false);
      dialogCanoptekSpyderStart = new BattleDialogState(false);
      dialogCanoptekSpyderSpawn = new BattleDialogState(false);
      dialogCanoptekWraithStart = new BattleDialogState(false);
      dialogCanoptekWraithInvisible = new BattleDialogState(false);
      dialogNecronCryptekStart = new BattleDialogState(false);
      dialogNecronDeathmarkStart = new BattleDialogState(false);
      dialogNecronDestroyerStart = new BattleDialogState(false);
      dialogNecronFlayedOneStart = new BattleDialogState(false);
      dialogNecronHeavyDestroyerStart = new BattleDialogState(false);
      dialogImmortalGaussStart = new BattleDialogState(false);
      dialogImmortalTeslaStart = new BattleDialogState(false);
      dialogNecronLordStart = new BattleDialogState(false);
      dialogNecronLychguardShieldStart = new BattleDialogState(false);
      dialogNecronLychguardShieldCounterAttack = new BattleDialogState(false);
      dialogNecronLychguardWarscytheStart = new BattleDialogState(false);
      dialogNecronPraetorianPcStart = new BattleDialogState(false);
      dialogNecronPraetorianRoCStart = new BattleDialogState(false);
      dialogNecronVargardStart = new BattleDialogState(false);
      dialogNecronWarriorStart = new BattleDialogState(false);
    }

    public override void DataLoaded()
    {
    }

    /// <summary>
    /// Only the dialog flags change here; the battles already recorded in battlesDone are left as
    /// they are.
    /// </summary>
    public void DisableDialog()
    {
      dialogCanoptekAcanthriteStart = new BattleDialogState(true);
      dialogCanoptekScarabStart = new BattleDialogState(true);
      dialogCanoptekSpyderStart = new BattleDialogState(true);
      dialogCanoptekSpyderSpawn = new BattleDialogState(true);
      dialogCanoptekWraithStart = new BattleDialogState(true);
      dialogCanoptekWraithInvisible = new BattleDialogState(true);
      dialogNecronCryptekStart = new BattleDialogState(true);
      dialogNecronDeathmarkStart = new BattleDialogState(true);
      dialogNecronDestroyerStart = new BattleDialogState(true);
      dialogNecronFlayedOneStart = new BattleDialogState(true);
      dialogNecronHeavyDestroyerStart = new BattleDialogState(true);
      dialogImmortalGaussStart = new BattleDialogState(true);
      dialogImmortalTeslaStart = new BattleDialogState(true);
      dialogNecronLordStart = new BattleDialogState(true);
      dialogNecronLychguardShieldStart = new BattleDialogState(true);
      dialogNecronLychguardShieldCounterAttack = new BattleDialogState(true);
      dialogNecronLychguardWarscytheStart = new BattleDialogState(true);
      dialogNecronPraetorianPcStart = new BattleDialogState(true);
      dialogNecronPraetorianRoCStart = new BattleDialogState(true);
      dialogNecronVargardStart = new BattleDialogState(true);
      dialogNecronWarriorStart = new BattleDialogState(true);
    }

    /// <summary>
    /// Example: AddBattle(r, A) twice leaves r mapped to [A], and a later AddBattle(r, B) gives [A,
    /// B], keeping the order of first insertion.
    /// </summary>
    public void AddBattle(RoomData roomData, RoomTemplateData.TEMPLATE roomTemplate)
    {
      // The key must exist before the indexer below reads it, since reading a missing key throws
      // KeyNotFoundException.
      if (!(battlesDone.ContainsKey(roomData)))
      {
        battlesDone.Add(roomData, new List<RoomTemplateData.TEMPLATE>());
      }
      // A linear scan of the room's list, which is what keeps a repeated call from adding a
      // duplicate.
      if (!(battlesDone[roomData].Contains(roomTemplate)))
      {
        battlesDone[roomData].Add(roomTemplate);
      }
    }

    public bool CanHaveBattle(RoomData roomData, RoomTemplateData.TEMPLATE roomTemplate)
    {
      return battlesDone != null || true;
    }
  }
}
