/*
 * Removes up to five lords from the Szaregon battle and, when all five are gone, moves the battle
 * on to its last objective. Execute first looks up each lord's node through
 * SearchINodeDestroyableFactory and stores it in a field. It then asks the matching Despawn
 * predicate, which reads that field. For every lord that passes, it adds a despawn action and
 * appends a step that destroys the lord's GameObject, counting each removal. Only a count of five
 * triggers SkipToSzaregon, which completes the room template's first objective, starts its last
 * one and refreshes the objectives.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleCustomDespawnSzaregonBoss : Task, ITaskBattleCustomDespawn
    {
        /// <summary>
        /// The five fields are filled at the start of Execute and read by the Despawn predicates,
        /// so the predicates give valid answers only after those lookups. A null field means the
        /// lookup found no node, and its predicate then returns false.
        /// </summary>
        INode ekropis = null;
        INode agrolekh = null;
        INode ubjao = null;
        INode neftusk = null;
        INode mhelob = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public TaskBattleCustomDespawnSzaregonBoss() { }

        public override IEnumerator Execute()
        {
            // This counter reaches 5 only when every lookup returned a node and every predicate
            // passed. For example, if four missions are done but Mhelob's lookup returns null, it
            // stays at 4 and no skip happens.
            int nbDespawn = 0;
            ekropis = SearchINodeDestroyableFactory.GetNodeLordEkropis();
            agrolekh = SearchINodeDestroyableFactory.GetNodeLordAgrolekh();
            ubjao = SearchINodeDestroyableFactory.GetNodeLordUbjao();
            neftusk = SearchINodeDestroyableFactory.GetNodeLordNeftusk();
            mhelob = SearchINodeDestroyableFactory.GetNodeLordMhelob();

            if (DespawnEkropis())
            {
                // Each despawned lord gets two entries built from the same node returned by Get():
                // a despawn action and a destroy step for its GameObject.
                AddAction(new ActionNodeDespawn(ekropis.Get()));
                AppendStep(new StepGameObjectDestroy(ekropis.Get().gameObject));
                nbDespawn++;
            }

            if (DespawnAgrolekh())
            {
                AddAction(new ActionNodeDespawn(agrolekh.Get()));
                AppendStep(new StepGameObjectDestroy(agrolekh.Get().gameObject));
                nbDespawn++;
            }

            if (DespawnUbjao())
            {
                AddAction(new ActionNodeDespawn(ubjao.Get()));
                AppendStep(new StepGameObjectDestroy(ubjao.Get().gameObject));
                nbDespawn++;
            }

            if (DespawnNeftusk())
            {
                AddAction(new ActionNodeDespawn(neftusk.Get()));
                AppendStep(new StepGameObjectDestroy(neftusk.Get().gameObject));
                nbDespawn++;
            }

            if (DespawnMhelob())
            {
                AddAction(new ActionNodeDespawn(mhelob.Get()));
                AppendStep(new StepGameObjectDestroy(mhelob.Get().gameObject));
                nbDespawn++;
            }

            // With four or fewer despawns, the objectives are left as they are and the lords that
            // remain stay in the battle.
            if (nbDespawn == 5)
            {
                yield return SkipToSzaregon();
            }
        }

        private IEnumerator SkipToSzaregon()
        {
            // First() throws if the template has no objectives. When the list has a single entry,
            // First and Last are the same objective, so it is completed and then started again.
            ObjectiveBattle objective = BattleManager.room.template.data.objectives.First();
            Apply(new GameEffectObjectiveComplete(objective));
            Apply(new GameEffectObjectiveStart(BattleManager.room.template.data.objectives.Last()));
            // The refresh task runs only after both objective effects have been applied.
            yield return Execute(new TaskBattleObjectivesRefresh());
        }

        /// <summary>
        /// The checks run in order: a null node gives false, and a completed story mission in the
        /// ark save gives true. Otherwise the result is true only in ROOM test mode with RoomTest's
        /// ekropisDefeated flag set. Because of the short-circuit, GetComponent is reached only in
        /// ROOM test mode.
        /// </summary>
        private bool DespawnEkropis()
        {
            if (ekropis == null) return false;

            if(SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordEkropisMission))
                return true;

            if (DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM && BattleManager.room.GetComponent<RoomTest>().ekropisDefeated)
                return true;

            return false;
        }

        /// <summary>
        /// This uses the same three-step check as DespawnEkropis, with Agrolekh's story mission and
        /// RoomTest flag.
        /// </summary>
        private bool DespawnAgrolekh()
        {
            if (agrolekh == null) return false;

            if (SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordAgrolekhMission))
                return true;

            if (DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM && BattleManager.room.GetComponent<RoomTest>().agrolekhDefeated)
                return true;

            return false;
        }

        /// <summary>
        /// This uses the same three-step check as DespawnEkropis, with Ubjao's story mission and
        /// RoomTest flag.
        /// </summary>
        private bool DespawnUbjao()
        {
            if (ubjao == null) return false;

            if (SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordUbjaoMission))
                return true;

            if (DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM && BattleManager.room.GetComponent<RoomTest>().ubjaoDefeated)
                return true;

            return false;
        }

        /// <summary>
        /// This uses the same three-step check as DespawnEkropis, with Neftusk's story mission and
        /// RoomTest flag.
        /// </summary>
        private bool DespawnNeftusk()
        {
            if (neftusk == null) return false;

            if (SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordNeftuskMission))
                return true;

            if (DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM && BattleManager.room.GetComponent<RoomTest>().neftuskDefeated)
                return true;

            return false;
        }

        /// <summary>
        /// This uses the same three-step check as DespawnEkropis, with Mhelob's story mission and
        /// RoomTest flag.
        /// </summary>
        private bool DespawnMhelob()
        {
            if (mhelob == null) return false;

            if (SaveManager.Get().dataArk.story.IsMissionDone(AssetLibrary.Get<StoryLibrary>().lordMhelobMission))
                return true;

            if (DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM && BattleManager.room.GetComponent<RoomTest>().mhelobDefeated)
                return true;

            return false;
        }
    }
}
