/*
 * Serialized asset container for story content. It holds intro and main-goal dialogs, tutorial and
 * battle dialogs grouped for the inspector, tutorial dungeon references, boss fight rooms,
 * tutorial entities and missions. It has no methods, so its only behaviour comes from Unity
 * serialization and the Odin attributes on its fields. Every field is public and serialized by
 * name, so renaming one drops the value assigned in the asset unless the old name is kept through
 * FormerlySerializedAs.
 */
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;

namespace Mechanicus.Data.Libraries
{
    [ScriptExecution(-9999)]
    public class StoryLibrary : AssetLibrary
    {
        /// <summary>
        /// These seven StoryDialog references carry no BoxGroup, so the inspector draws them loose
        /// rather than inside a titled box.
        /// </summary>
        public StoryDialog arkMech01Intro;
        public StoryDialog arkMech02Intro;
        public StoryDialog arkMech03Intro;
        public StoryDialog arkMechMainGoalDialog1;
        public StoryDialog arkMechMainGoalDialog2;
        public StoryDialog introDialogFaustiniusReditus;
        public StoryDialog introDialogIntroduiceCharacters;
        
        /// <summary>
        /// BoxGroup from Odin Inspector only changes inspector layout. Every field carrying the
        /// same label string is drawn in one box, so a typo in the label creates a separate box
        /// instead of an error.
        /// </summary>
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubActionsAwakening;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubMissions;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubDeployment;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubTechWeapons;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubTechBackpack;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubTechTroops;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubTechShip;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubTechCanticle;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubTeam;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubCustomization;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubSkills;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubLevelUp;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubSkillsMulti;
        [BoxGroup("Tuto Hub")]
        public StoryDialog tutoHubEquipItem;
        
        /// <summary>
        /// The attribute is repeated on each field because a C# attribute applies only to the
        /// declaration that directly follows it.
        /// </summary>
        [BoxGroup("Tuto Explo")]
        public StoryDialog tutoExploBegin;
        [BoxGroup("Tuto Explo")]
        public StoryDialog tutoExploFirstRoom;
        [BoxGroup("Tuto Explo")]
        public StoryDialog tutoExploEndFirstEvent;
        [BoxGroup("Tuto Explo")]
        public StoryDialog tutoExploRoomFight;
        [BoxGroup("Tuto Explo")]
        public StoryDialog tutoExploRoomObjective;
        [BoxGroup("Tuto Explo")]
        public StoryDialog tutoExploAwakeIncrease;
        [BoxGroup("Tuto Explo")]
        public StoryDialog tutoExploEndEventFight;
        [BoxGroup("Tuto Explo")]
        public StoryDialog tutoExploExplained;
        
        /// <summary>
        /// Inside a box, fields keep their declaration order, so reordering these lines changes the
        /// order the inspector shows them in.
        /// </summary>
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleBegin;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleCollectArchive;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleEndTurnDelay;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleServitorHit;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleSelectWeaponAllOutOfRange;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleSelectServoskull;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleNecronRevealLife;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleSelectMoveCognition;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleDamageUnknown;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleKillCritical;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleKillReanimate;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleDesintegrate;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleBeginTurnTP;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleBeginTurnCanUseSkillCognition;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleDataAcquisition;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleDeployment;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleCanticle;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleBeginTurnTroop;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleAggroInMelee;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleOpportunityNecronMove;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleMachineSpirit;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleReinforcement;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleCognitionGauge;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleNoMoreActions;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleBossExplo;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleServitorDie;
        [BoxGroup("Tuto Battle")]
        public StoryDialog tutoBattleNoosphereView;
        
        /// <summary>
        /// A distinct label keeps these dialogs in their own box, apart from the three tutorial
        /// boxes.
        /// </summary>
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogCanoptekAcanthriteStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogCanoptekScarabStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogCanoptekSpyderStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogCanoptekSpyderSpawn;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogCanoptekWraithStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogCanoptekWraithInvisible;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronCryptekStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronDeathmarkStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronDestroyerStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronFlayedOneStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronHeavyDestroyerStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogImmortalGaussStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogImmortalTeslaStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronLordStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronLychguardShieldStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronLychguardShieldCounterAttack;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronLychguardWarscytheStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronPraetorianPcStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronPraetorianRoCStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronVargardStart;
        [BoxGroup("Battle Dialog")]
        public StoryDialog dialogNecronWarriorStart;

        /// <summary>
        /// These dungeon, event and room references sit outside any group and are drawn loose after
        /// the boxes.
        /// </summary>
        public DungeonTemplate tutorialDungeon;
        public DungeonEvent tutorialEndEvent;
        public RoomData tutorialLastFight;
        public RoomData tutorialFirstFight;
        public RoomData bossEkropisFight;
        public RoomData bossAgrolekhFight;
        public RoomData bossUbjaoFight;
        public RoomData bossMhelobFight;
        public RoomData bossNeftuskFight;
        public RoomData bossSzaregonFight;
        public RoomData bossCtanFight;
        
        /// <summary>
        /// AssetsOnly here applies to the list's elements, so each entry must be a project asset
        /// rather than a scene object.
        /// </summary>
        [AssetsOnly]
        public List<EntityControllableDataBase> tutorialEntities;

        public Mission lordEkropisMission;
        public Mission lordAgrolekhMission;
        public Mission lordUbjaoMission;
        public Mission lordNeftuskMission;
        public Mission lordMhelobMission;
        public Mission lordSzaregonMission;
        public Mission ctanMission;
        /// <summary>
        /// Unlike the single Mission fields above, these two are lists; Unity's serializer creates
        /// an unassigned serialized List as empty on load rather than leaving it null.
        /// </summary>
        public List<Mission> scaevolaMissions;
        public List<Mission> videxMissions;
    }
}
