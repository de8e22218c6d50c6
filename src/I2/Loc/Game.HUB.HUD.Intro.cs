/*
 * Exposes localized UI text as static string properties, each of which passes a fixed term key to
 * the static Get reached through the enclosing classes and returns whatever Get yields. Keys take
 * the form category/term, and the category part matches the nested class holding the property:
 * Game, HUB, HUD or Intro. Nothing is cached here, so every read of a property makes a fresh Get
 * call with the same literal key. Game and Intro are partial, so other files can add terms to
 * those classes. HUB and HUD are not partial, so every member of those two classes is declared in
 * this file.
 */
using UnityEngine;

namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
	    public static partial class Game
	    {
			/// <summary>
			/// Warning windows use separate title and message terms, so a caller building one
			/// window reads two properties, and each read is its own Get call with its own key.
			/// </summary>
			public static string WindowWarningBackDesktopTitle { get { return Get ("Game/WindowWarningBackDesktopTitle"); } }
			public static string WindowWarningBackMainMenuTitle { get { return Get ("Game/WindowWarningBackMainMenuTitle"); } }
			public static string WindowWarningBackShipMsg { get { return Get ("Game/WindowWarningBackShipMsg"); } }
			public static string WindowWarningBackShipTitle { get { return Get ("Game/WindowWarningBackShipTitle"); } }
			/// <summary>
			/// The DeleteSave and ReplaceSave pairs follow the same Msg/Title naming, and
			/// properties are in ordinal key order, so the Msg term of a pair always comes before
			/// its Title term.
			/// </summary>
			public static string WindowWarningDeleteSaveMsg { get { return Get ("Game/WindowWarningDeleteSaveMsg"); } }
			public static string WindowWarningDeleteSaveTitle { get { return Get ("Game/WindowWarningDeleteSaveTitle"); } }
			public static string WindowWarningReplaceSaveMsg { get { return Get ("Game/WindowWarningReplaceSaveMsg"); } }
			public static string WindowWarningReplaceSaveTitle { get { return Get ("Game/WindowWarningReplaceSaveTitle"); } }
			public static string WindowWarningSaveLostMsg { get { return Get ("Game/WindowWarningSaveLostMsg"); } }
			public static string WindowWarningSkipTutorialMsg { get { return Get ("Game/WindowWarningSkipTutorialMsg"); } }
			public static string WindowWarningSkipTutorialTitle { get { return Get ("Game/WindowWarningSkipTutorialTitle"); } }

	    }
	    /// <summary>
	    /// Every HUB term lives in this class because it is not partial. A new HUB term means a new
	    /// property here whose key starts with HUB/ like its neighbours.
	    /// </summary>
	    public static class HUB
	    {
			/// <summary>
			/// The property name and the key text are kept in step by hand. Renaming a property
			/// leaves the requested key unchanged. Editing the string changes which term Get is
			/// asked for. Change both together to keep a name and its key matched.
			/// </summary>
			public static string AwakeningLevel { get { return Get ("HUB/AwakeningLevel"); } }
			public static string Btn_Mission { get { return Get ("HUB/Btn_Mission"); } }
			public static string Btn_Team { get { return Get ("HUB/Btn_Team"); } }
			public static string Btn_Tech { get { return Get ("HUB/Btn_Tech"); } }
			public static string Campaign_Title { get { return Get ("HUB/Campaign_Title"); } }
			/// <summary>
			/// Character names are one term each. Each property name copies its key's suffix
			/// exactly, including endings such as _Lord and _Overlord, so the key can be read
			/// straight off the member name.
			/// </summary>
			public static string Character_Agrolekh_Lord { get { return Get ("HUB/Character_Agrolekh_Lord"); } }
			public static string Character_Captrix { get { return Get ("HUB/Character_Captrix"); } }
			public static string Character_Ekropis_Lord { get { return Get ("HUB/Character_Ekropis_Lord"); } }
			public static string Character_Faustinius { get { return Get ("HUB/Character_Faustinius"); } }
			public static string Character_Khepra { get { return Get ("HUB/Character_Khepra"); } }
			public static string Character_Level { get { return Get ("HUB/Character_Level"); } }
			public static string Character_Mhelob_Lord { get { return Get ("HUB/Character_Mhelob_Lord"); } }
			public static string Character_Neftusk_Lord { get { return Get ("HUB/Character_Neftusk_Lord"); } }
			/// <summary>
			/// The Character_PopupLevel_ terms label parts of a level popup: capacity, cost,
			/// description, what a level unlocks and what remains. The properties take no
			/// arguments, so any values shown beside these labels come from elsewhere in the
			/// caller.
			/// </summary>
			public static string Character_PopupLevel_AugmentCapacity { get { return Get ("HUB/Character_PopupLevel_AugmentCapacity"); } }
			public static string Character_PopupLevel_Cost { get { return Get ("HUB/Character_PopupLevel_Cost"); } }
			public static string Character_PopupLevel_Description { get { return Get ("HUB/Character_PopupLevel_Description"); } }
			public static string Character_PopupLevel_EquipmentUnlocked { get { return Get ("HUB/Character_PopupLevel_EquipmentUnlocked"); } }
			public static string Character_PopupLevel_Remaining { get { return Get ("HUB/Character_PopupLevel_Remaining"); } }
			public static string Character_PopupLevel_SkillUnlocked { get { return Get ("HUB/Character_PopupLevel_SkillUnlocked"); } }
			public static string Character_Reditus { get { return Get ("HUB/Character_Reditus"); } }
			public static string Character_Rhesak { get { return Get ("HUB/Character_Rhesak"); } }
			public static string Character_Rho { get { return Get ("HUB/Character_Rho"); } }
			public static string Character_Scaevola { get { return Get ("HUB/Character_Scaevola"); } }
			public static string Character_Szaregon_Overlord { get { return Get ("HUB/Character_Szaregon_Overlord"); } }
			public static string Character_Tiresus { get { return Get ("HUB/Character_Tiresus"); } }
			public static string Character_Ubjao_Lord { get { return Get ("HUB/Character_Ubjao_Lord"); } }
			public static string Character_Videx { get { return Get ("HUB/Character_Videx"); } }
			/// <summary>
			/// The Customization_ terms are grouped by their second word: Discipline,
			/// EquipmentEquip, LevelUp, Slot and Tab. The Forbidden and Used or Warning variants
			/// are distinct keys, so a caller must choose the case before reading the property.
			/// </summary>
			public static string Customization_Discipline_Info { get { return Get ("HUB/Customization_Discipline_Info"); } }
			public static string Customization_EquipmentEquip_Forbidden { get { return Get ("HUB/Customization_EquipmentEquip_Forbidden"); } }
			public static string Customization_EquipmentEquip_Used { get { return Get ("HUB/Customization_EquipmentEquip_Used"); } }
			public static string Customization_LevelUp_Forbidden { get { return Get ("HUB/Customization_LevelUp_Forbidden"); } }
			public static string Customization_LevelUp_Warning { get { return Get ("HUB/Customization_LevelUp_Warning"); } }
			public static string Customization_Slot_Unplug { get { return Get ("HUB/Customization_Slot_Unplug"); } }
			public static string Customization_Tab_Logs { get { return Get ("HUB/Customization_Tab_Logs"); } }
			public static string Customization_Tab_Path { get { return Get ("HUB/Customization_Tab_Path"); } }
			/// <summary>
			/// Deploy_ and Deployment_ are different prefixes. In ordinal order Deploy_ keys sort
			/// before Deployment_ keys, so Deployment_Blackstone_Missing comes after all five
			/// Deploy_ terms rather than among them.
			/// </summary>
			public static string Deploy_Canticles { get { return Get ("HUB/Deploy_Canticles"); } }
			public static string Deploy_Deployment { get { return Get ("HUB/Deploy_Deployment"); } }
			public static string Deploy_Mission_Brief { get { return Get ("HUB/Deploy_Mission_Brief"); } }
			public static string Deploy_No_Canticles { get { return Get ("HUB/Deploy_No_Canticles"); } }
			public static string Deploy_Select_Canticles { get { return Get ("HUB/Deploy_Select_Canticles"); } }
			public static string Deploy_Select_Team { get { return Get ("HUB/Deploy_Select_Team"); } }
			public static string Deployment_Blackstone_Missing { get { return Get ("HUB/Deployment_Blackstone_Missing"); } }
			/// <summary>
			/// Each discipline has three terms: its name, a _Description and a _Focus. Six
			/// disciplines appear here, Dominus through TechAuxilium, which gives eighteen
			/// properties, each triple in the same name, Description, Focus order.
			/// </summary>
			public static string Discipline_Dominus { get { return Get ("HUB/Discipline_Dominus"); } }
			public static string Discipline_Dominus_Description { get { return Get ("HUB/Discipline_Dominus_Description"); } }
			public static string Discipline_Dominus_Focus { get { return Get ("HUB/Discipline_Dominus_Focus"); } }
			public static string Discipline_Enginseer { get { return Get ("HUB/Discipline_Enginseer"); } }
			public static string Discipline_Enginseer_Description { get { return Get ("HUB/Discipline_Enginseer_Description"); } }
			public static string Discipline_Enginseer_Focus { get { return Get ("HUB/Discipline_Enginseer_Focus"); } }
			public static string Discipline_Explorator { get { return Get ("HUB/Discipline_Explorator"); } }
			public static string Discipline_Explorator_Description { get { return Get ("HUB/Discipline_Explorator_Description"); } }
			public static string Discipline_Explorator_Focus { get { return Get ("HUB/Discipline_Explorator_Focus"); } }
			public static string Discipline_Lexmechanic { get { return Get ("HUB/Discipline_Lexmechanic"); } }
			public static string Discipline_Lexmechanic_Description { get { return Get ("HUB/Discipline_Lexmechanic_Description"); } }
			public static string Discipline_Lexmechanic_Focus { get { return Get ("HUB/Discipline_Lexmechanic_Focus"); } }
			public static string Discipline_Secutor { get { return Get ("HUB/Discipline_Secutor"); } }
			public static string Discipline_Secutor_Description { get { return Get ("HUB/Discipline_Secutor_Description"); } }
			public static string Discipline_Secutor_Focus { get { return Get ("HUB/Discipline_Secutor_Focus"); } }
			public static string Discipline_TechAuxilium { get { return Get ("HUB/Discipline_TechAuxilium"); } }
			public static string Discipline_TechAuxilium_Description { get { return Get ("HUB/Discipline_TechAuxilium_Description"); } }
			public static string Discipline_TechAuxilium_Focus { get { return Get ("HUB/Discipline_TechAuxilium_Focus"); } }
			/// <summary>
			/// These HUD_ properties are still in the HUB category, so for example HUD_Canticles
			/// asks Get for HUB/HUD_Canticles. That is a different key from anything in the HUD
			/// class further down, whose keys start with HUD/.
			/// </summary>
			public static string Global_AwakeGauge { get { return Get ("HUB/Global_AwakeGauge"); } }
			public static string HUD_Canticles { get { return Get ("HUB/HUD_Canticles"); } }
			public static string HUD_Logs { get { return Get ("HUB/HUD_Logs"); } }
			public static string HUD_Missions { get { return Get ("HUB/HUD_Missions"); } }
			/// <summary>
			/// The Mission_End_ terms cover the end-of-mission screen: its titles, reward and data
			/// headings, status and stats. Mission_End_NecronKilled and Mission_End_NecronsKilled
			/// are two separate keys, each fetched by its own property, and nothing here chooses
			/// between them.
			/// </summary>
			public static string Mission_End_Awakening { get { return Get ("HUB/Mission_End_Awakening"); } }
			public static string Mission_End_Blackstone { get { return Get ("HUB/Mission_End_Blackstone"); } }
			public static string Mission_End_Data { get { return Get ("HUB/Mission_End_Data"); } }
			public static string Mission_End_Goals { get { return Get ("HUB/Mission_End_Goals"); } }
			public static string Mission_End_NecronKilled { get { return Get ("HUB/Mission_End_NecronKilled"); } }
			public static string Mission_End_NecronsKilled { get { return Get ("HUB/Mission_End_NecronsKilled"); } }
			public static string Mission_End_ResourceFoundMission { get { return Get ("HUB/Mission_End_ResourceFoundMission"); } }
			public static string Mission_End_Rewards { get { return Get ("HUB/Mission_End_Rewards"); } }
			public static string Mission_End_Stats { get { return Get ("HUB/Mission_End_Stats"); } }
			/// <summary>
			/// The Mission_End_Stats_ labels are plain strings. The numbers they describe, such as
			/// turns, steps or damage, are not passed in, because each property is a parameterless
			/// getter with a constant key.
			/// </summary>
			public static string Mission_End_Stats_Attacks { get { return Get ("HUB/Mission_End_Stats_Attacks"); } }
			public static string Mission_End_Stats_Battle_Time { get { return Get ("HUB/Mission_End_Stats_Battle_Time"); } }
			public static string Mission_End_Stats_Damage { get { return Get ("HUB/Mission_End_Stats_Damage"); } }
			public static string Mission_End_Stats_Deaths { get { return Get ("HUB/Mission_End_Stats_Deaths"); } }
			public static string Mission_End_Stats_Discovered_Rooms { get { return Get ("HUB/Mission_End_Stats_Discovered_Rooms"); } }
			public static string Mission_End_Stats_L_R_Clicks { get { return Get ("HUB/Mission_End_Stats_L_R_Clicks"); } }
			public static string Mission_End_Stats_PV_Lost { get { return Get ("HUB/Mission_End_Stats_PV_Lost"); } }
			public static string Mission_End_Stats_Steps { get { return Get ("HUB/Mission_End_Stats_Steps"); } }
			public static string Mission_End_Stats_Turns_Played { get { return Get ("HUB/Mission_End_Stats_Turns_Played"); } }
			/// <summary>
			/// Success and failure are two separate terms. A caller picks one by which property it
			/// reads, and these getters hold no mission state that could decide it.
			/// </summary>
			public static string Mission_End_Status_Failure { get { return Get ("HUB/Mission_End_Status_Failure"); } }
			public static string Mission_End_Status_Success { get { return Get ("HUB/Mission_End_Status_Success"); } }
			public static string Mission_End_Title { get { return Get ("HUB/Mission_End_Title"); } }
			public static string Mission_End_Title_LeftPanel { get { return Get ("HUB/Mission_End_Title_LeftPanel"); } }
			public static string Mission_End_Title_Techpriests { get { return Get ("HUB/Mission_End_Title_Techpriests"); } }
			public static string Mission_End_Title_Troops { get { return Get ("HUB/Mission_End_Title_Troops"); } }
			/// <summary>
			/// The Mission_Preview_ properties pass their key strings to Get exactly as written.
			/// The term requested is fixed by the literal in the getter and not by any
			/// transformation of the property name.
			/// </summary>
			public static string Mission_New_Deployment_Available { get { return Get ("HUB/Mission_New_Deployment_Available"); } }
			public static string Mission_Preview_Deployement { get { return Get ("HUB/Mission_Preview_Deployement"); } }
			public static string Mission_Preview_Difficulty { get { return Get ("HUB/Mission_Preview_Difficulty"); } }
			public static string Mission_Preview_Go { get { return Get ("HUB/Mission_Preview_Go"); } }
			public static string Mission_Preview_Objective { get { return Get ("HUB/Mission_Preview_Objective"); } }
			public static string Mission_Preview_Reward { get { return Get ("HUB/Mission_Preview_Reward"); } }
			public static string Mission_Preview_Title { get { return Get ("HUB/Mission_Preview_Title"); } }
			/// <summary>
			/// Mission_Sector and Sector_Prefix are single terms with no sector name inside their
			/// keys, unlike the Sector_ names that follow, which have one key per sector.
			/// </summary>
			public static string Mission_Sector { get { return Get ("HUB/Mission_Sector"); } }
			public static string Noosphere_Tiresus_Notyet { get { return Get ("HUB/Noosphere_Tiresus_Notyet"); } }
			/// <summary>
			/// Each sector name is its own key under HUB/. The spelling in each key is what Get
			/// receives, so a lookup depends on that literal and not on any related character term
			/// above.
			/// </summary>
			public static string Sector_Aghrolek { get { return Get ("HUB/Sector_Aghrolek"); } }
			public static string Sector_Ekropis { get { return Get ("HUB/Sector_Ekropis"); } }
			public static string Sector_Mhelob { get { return Get ("HUB/Sector_Mhelob"); } }
			public static string Sector_Neftusk { get { return Get ("HUB/Sector_Neftusk"); } }
			public static string Sector_Prefix { get { return Get ("HUB/Sector_Prefix"); } }
			public static string Sector_Szaregon { get { return Get ("HUB/Sector_Szaregon"); } }
			public static string Sector_Ubjao { get { return Get ("HUB/Sector_Ubjao"); } }
			public static string ShipName { get { return Get ("HUB/ShipName"); } }
			/// <summary>
			/// The Shop_ terms include the labels Backpack, Body, Storage and Weapons and a Cancel
			/// term. All are constant keys under the HUB category.
			/// </summary>
			public static string Shop_Backpack { get { return Get ("HUB/Shop_Backpack"); } }
			public static string Shop_Body { get { return Get ("HUB/Shop_Body"); } }
			public static string Shop_Cancel { get { return Get ("HUB/Shop_Cancel"); } }
			public static string Shop_Storage { get { return Get ("HUB/Shop_Storage"); } }
			public static string Shop_Weapons { get { return Get ("HUB/Shop_Weapons"); } }
			/// <summary>
			/// SkillTree_, Storage_, Team_ and Tech_ terms close the HUB class. The Tech_*_Title
			/// keys share one pattern, Tech_ followed by a subject and _Title, for five subjects.
			/// </summary>
			public static string SkillTree_Armor_Description { get { return Get ("HUB/SkillTree_Armor_Description"); } }
			public static string SkillTree_Title { get { return Get ("HUB/SkillTree_Title"); } }
			public static string Storage_Title { get { return Get ("HUB/Storage_Title"); } }
			public static string Team_Character { get { return Get ("HUB/Team_Character"); } }
			public static string Team_Statistics { get { return Get ("HUB/Team_Statistics"); } }
			public static string Tech_Canticle_Title { get { return Get ("HUB/Tech_Canticle_Title"); } }
			public static string Tech_Ship_Title { get { return Get ("HUB/Tech_Ship_Title"); } }
			public static string Tech_Support_Title { get { return Get ("HUB/Tech_Support_Title"); } }
			public static string Tech_Troops_Title { get { return Get ("HUB/Tech_Troops_Title"); } }
			public static string Tech_Weapon_Title { get { return Get ("HUB/Tech_Weapon_Title"); } }
	    }
	    /// <summary>
	    /// This class is not partial, and all its keys start with HUD/. Its members are separate
	    /// from the HUB_ HUD_ terms above even where the names look alike.
	    /// </summary>
	    public static class HUD
	    {
			/// <summary>
			/// The Action terms each name one outcome label: counter attack, critical, dodge, miss
			/// and opportunity. Each is fetched on every read, with no shared state between them.
			/// </summary>
			public static string ActionCounterAttack { get { return Get ("HUD/ActionCounterAttack"); } }
			public static string ActionCritical { get { return Get ("HUD/ActionCritical"); } }
			public static string ActionDodge { get { return Get ("HUD/ActionDodge"); } }
			public static string ActionMiss { get { return Get ("HUD/ActionMiss"); } }
			public static string ActionOpportunity { get { return Get ("HUD/ActionOpportunity"); } }
			/// <summary>
			/// The protocol, shroud and legion terms are separate constant keys. Their order here
			/// follows ordinal sort of the key and not any order of use.
			/// </summary>
			public static string BloodProtocol { get { return Get ("HUD/BloodProtocol"); } }
			public static string DamageDealt { get { return Get ("HUD/DamageDealt"); } }
			public static string DeathmarkEscape { get { return Get ("HUD/DeathmarkEscape"); } }
			public static string DeathmarkOverwatch { get { return Get ("HUD/DeathmarkOverwatch"); } }
			public static string EndlessLegions { get { return Get ("HUD/EndlessLegions"); } }
			public static string FOVMeter { get { return Get ("HUD/FOVMeter"); } }
			public static string IgnoreArmor { get { return Get ("HUD/IgnoreArmor"); } }
			public static string LivingMetalProtocol { get { return Get ("HUD/LivingMetalProtocol"); } }
			public static string LoadingWeapon { get { return Get ("HUD/LoadingWeapon"); } }
			public static string LordNeftuskTeleport { get { return Get ("HUD/LordNeftuskTeleport"); } }
			/// <summary>
			/// The three MachineSpirit terms share a prefix but are independent keys. Reading one
			/// has no effect on the others.
			/// </summary>
			public static string MachineSpiritCancel { get { return Get ("HUD/MachineSpiritCancel"); } }
			public static string MachineSpiritCritical { get { return Get ("HUD/MachineSpiritCritical"); } }
			public static string MachineSpiritLessDamage { get { return Get ("HUD/MachineSpiritLessDamage"); } }
			public static string NightmareShroud { get { return Get ("HUD/NightmareShroud"); } }
			/// <summary>
			/// NoTarget and OutOfRange are two distinct terms, so a caller chooses which message
			/// applies before reading either property.
			/// </summary>
			public static string NoTarget { get { return Get ("HUD/NoTarget"); } }
			public static string OutOfRange { get { return Get ("HUD/OutOfRange"); } }
			public static string ReanimationProtocol { get { return Get ("HUD/ReanimationProtocol"); } }
			public static string ReclaimProtocol { get { return Get ("HUD/ReclaimProtocol"); } }
			public static string RepairValue { get { return Get ("HUD/RepairValue"); } }
			public static string Scan { get { return Get ("HUD/Scan"); } }
			/// <summary>
			/// UnknownDamage and Unscanned sit next to Scan only because of ordinal key order. They
			/// are separate lookups.
			/// </summary>
			public static string UnknownDamage { get { return Get ("HUD/UnknownDamage"); } }
			public static string Unscanned { get { return Get ("HUD/Unscanned"); } }
			public static string VargardSwapSkill { get { return Get ("HUD/VargardSwapSkill"); } }
	    }
	    public static partial class Intro
	    {
			/// <summary>
			/// Intro keys sort ordinally, so Intro_1_Dia_10 sits between Intro_1_Dia_1 and
			/// Intro_1_Dia_2. Nothing here indexes the lines, so a caller stepping through dialogue
			/// picks each property by name rather than by position.
			/// </summary>
			public static string Intro_1_Dia_1 { get { return Get ("Intro/Intro_1_Dia_1"); } }
			public static string Intro_1_Dia_10 { get { return Get ("Intro/Intro_1_Dia_10"); } }
			public static string Intro_1_Dia_2 { get { return Get ("Intro/Intro_1_Dia_2"); } }
			public static string Intro_1_Dia_3 { get { return Get ("Intro/Intro_1_Dia_3"); } }
			public static string Intro_1_Dia_6 { get { return Get ("Intro/Intro_1_Dia_6"); } }
			public static string Intro_1_Dia_7 { get { return Get ("Intro/Intro_1_Dia_7"); } }
			public static string Intro_1_Dia_8 { get { return Get ("Intro/Intro_1_Dia_8"); } }
			public static string Intro_1_Dia_9 { get { return Get ("Intro/Intro_1_Dia_9"); } }
			/// <summary>
			/// Intro_2 is a second sequence with the same ordinal ordering. For example,
			/// Intro_2_Dia_10 through Intro_2_Dia_18 appear right after Intro_2_Dia_1, ahead of
			/// Intro_2_Dia_3.
			/// </summary>
			public static string Intro_2_Dia_1 { get { return Get ("Intro/Intro_2_Dia_1"); } }
			public static string Intro_2_Dia_10 { get { return Get ("Intro/Intro_2_Dia_10"); } }
			public static string Intro_2_Dia_11 { get { return Get ("Intro/Intro_2_Dia_11"); } }
			public static string Intro_2_Dia_12 { get { return Get ("Intro/Intro_2_Dia_12"); } }
			public static string Intro_2_Dia_13 { get { return Get ("Intro/Intro_2_Dia_13"); } }
			public static string Intro_2_Dia_14 { get { return Get ("Intro/Intro_2_Dia_14"); } }
			public static string Intro_2_Dia_15 { get { return Get ("Intro/Intro_2_Dia_15"); } }
			public static string Intro_2_Dia_16 { get { return Get ("Intro/Intro_2_Dia_16"); } }
			public static string Intro_2_Dia_17 { get { return Get ("Intro/Intro_2_Dia_17"); } }
			public static string Intro_2_Dia_18 { get { return Get ("Intro/Intro_2_Dia_18"); } }
			public static string Intro_2_Dia_3 { get { return Get ("Intro/Intro_2_Dia_3"); } }
			public static string Intro_2_Dia_4 { get { return Get ("Intro/Intro_2_Dia_4"); } }
			public static string Intro_2_Dia_5 { get { return Get ("Intro/Intro_2_Dia_5"); } }
			public static string Intro_2_Dia_6 { get { return Get ("Intro/Intro_2_Dia_6"); } }
			public static string Intro_2_Dia_7 { get { return Get ("Intro/Intro_2_Dia_7"); } }
			public static string Intro_2_Dia_8 { get { return Get ("Intro/Intro_2_Dia_8"); } }
			/// <summary>
			/// Intro_2_Dia_9 is last only because of ordinal sorting of the digit 9. Adding a term
			/// such as Intro_2_Dia_19 in sort order would place it before Intro_2_Dia_3, not after
			/// this line.
			/// </summary>
			public static string Intro_2_Dia_9 { get { return Get ("Intro/Intro_2_Dia_9"); } }
	    }
	} // ScriptLocalization
}
