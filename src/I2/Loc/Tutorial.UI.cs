/*
 * Exposes localized text as read-only static string properties, grouped into a Tutorial class and
 * a UI class nested in the partial ScriptLocalization class. Each getter builds its key from fixed
 * text: the nested class name, a slash and the property name. It passes that key to
 * ScriptLocalization.Get together with the same six trailing arguments and returns whatever Get
 * returns. Nothing is cached here, so every read of a property makes a new Get call. The
 * properties share no state, so they can be read in any order.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Tutorial
		{
			/// <summary>
			/// Property names mirror their key suffix, so Tutorial.Battle_Tuto_Begin_Turn_Troop_2
			/// looks up "Tutorial/Battle_Tuto_Begin_Turn_Troop_2". Renaming the property alone
			/// leaves the literal, and so the looked-up term, unchanged.
			/// </summary>
			public static string Battle_Tuto_Begin_Turn_Troop_2
			{
				// The property is get-only, so callers cannot assign text; any change in the
				// returned string can only come from what Get returns.
				get
				{
					// The key is a string literal the compiler cannot check, so a misspelt or
					// stale key still builds and shows up only through whatever Get returns for it
					// at run time.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Begin_Turn_Troop_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// There is no backing field, so two reads of Battle_Tuto_Boss_Expl_1 are two separate
			/// Get calls; a caller that shows the text every frame repeats the lookup each time.
			/// </summary>
			public static string Battle_Tuto_Boss_Expl_1
			{
				get
				{
					// Every getter in this file passes the same trailing arguments true, 0, true,
					// false, null, null as literals. There is no shared default, so a term that
					// needs other options changes only its own call.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Boss_Expl_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Boss_Expl_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Boss_Expl_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// Numbered siblings such as Battle_Tuto_Canticle_1 and _2 are independent properties
			/// with independent keys. Nothing here indexes them, so a caller stepping through pages
			/// must name each one.
			/// </summary>
			public static string Battle_Tuto_Canticle_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Canticle_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Canticle_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Canticle_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Cognition_Gauge_1
			{
				get
				{
					// Members are kept in ordinal (character-code) order of their keys. That is
					// why Cognition_Gauge comes before Collect_Archive: after "Co", 'g' sorts
					// before 'l'.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Cognition_Gauge_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Collect_Archive_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Collect_Archive_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Collect_Archive_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Collect_Archive_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Damage_Unknown_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Damage_Unknown_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Damage_Unknown_2
			{
				get
				{
					// Damage_Unknown entries come before Data_Acquisition_1 because, after the
					// shared "Da", 'm' sorts before 't'.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Damage_Unknown_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Data_Acquisition_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Data_Acquisition_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Deployment_1
			{
				get
				{
					// Tutorial.Battle_Tuto_Deployment_1 and UI.Deployment share a word but not a
					// key. Each nested class supplies its own prefix, giving
					// "Tutorial/Battle_Tuto_Deployment_1" and "UI/Deployment".
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Deployment_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Deployment_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Deployment_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Desintegrate_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Desintegrate_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_End_Turn_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_End_Turn_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_End_Turn_Delay_1
			{
				get
				{
					// End_Turn_1 sorts ahead of End_Turn_Delay_1 because the digit '1' has a lower
					// character code than 'D'. A new key has to be placed by the same comparison
					// to keep the order.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_End_Turn_Delay_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Init_Queue_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Init_Queue_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Kill_Critical_1
			{
				get
				{
					// Kill_Critical_1 and the three Kill_Reanimate entries are separate terms, and
					// each carries its own number in the key.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Kill_Critical_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Kill_Reanimate_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Kill_Reanimate_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Kill_Reanimate_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Kill_Reanimate_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Kill_Reanimate_3
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Kill_Reanimate_3", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Machine_Spirit_1
			{
				get
				{
					// Battle_Tuto_Machine_Spirit_1 to _3 read keys under "Tutorial/". The
					// MachineSpirit members of UI, written without the underscore, read keys under
					// "UI/", so the two sets are unrelated lookups.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Machine_Spirit_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Machine_Spirit_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Machine_Spirit_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Machine_Spirit_3
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Machine_Spirit_3", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Necron_Reveal_Life_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Necron_Reveal_Life_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Necron_Reveal_Life_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Necron_Reveal_Life_2", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// NoMoreActions follows Necron_Reveal_Life because 'e' sorts before 'o'. It comes
			/// ahead of Noosphere_View because uppercase 'M' sorts before lowercase 'o'.
			/// </summary>
			public static string Battle_Tuto_NoMoreActions_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_NoMoreActions_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Noosphere_View_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Noosphere_View_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Opportunity_Necron_Move_1
			{
				get
				{
					// The key scheme holds here too:
					// Tutorial.Battle_Tuto_Opportunity_Necron_Move_2 evaluates
					// Get("Tutorial/Battle_Tuto_Opportunity_Necron_Move_2", true, 0, true, false,
					// null, null).
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Opportunity_Necron_Move_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Opportunity_Necron_Move_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Opportunity_Necron_Move_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Reinforcement_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Reinforcement_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Select_Move_1
			{
				get
				{
					// Select_Move, Select_Servoskull and Select_Weapon belong together only
					// through their shared prefix and ordering. The code has no notion of groups
					// beyond the literal text of each key.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Select_Move_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Select_Move_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Select_Move_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Select_Servoskull_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Select_Servoskull_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Select_Servoskull_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Select_Servoskull_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Select_Weapon_All_Out_Of_Range_1
			{
				get
				{
					// Even the longest keys, such as this Out_Of_Range one, are passed whole. No
					// part of a key is computed, so a given property always requests the same key.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Select_Weapon_All_Out_Of_Range_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Select_Weapon_All_Out_Of_Range_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Select_Weapon_All_Out_Of_Range_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Servitor_Hit_1
			{
				get
				{
					// Servitor_Hit follows the Select_ entries because "Ser" sorts after "Sel"
					// ('r' after 'l').
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Servitor_Hit_1", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_Servitor_Hit_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_Servitor_Hit_2", true, 0, true, false, null, null);
				}
			}

			public static string Battle_Tuto_TroopUnitDies_1
			{
				get
				{
					// TroopUnitDies_1 ends the Battle_Tuto_ run. The Explo_Tuto_ keys that follow
					// start with 'E', which sorts after 'B'.
					return ScriptLocalization.Get("Tutorial/Battle_Tuto_TroopUnitDies_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Awake_Increase_1
			{
				get
				{
					// The Explo_Tuto_ entries use the same "Tutorial/" prefix as the battle ones.
					// The Battle, Explo and HUB words are part of the key text, not separate
					// nested classes.
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Awake_Increase_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Awake_Increase_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Awake_Increase_2", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Awake_Increase_3
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Awake_Increase_3", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Begin_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Begin_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Begin_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Begin_2", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_End_Event_Fight_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_End_Event_Fight_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_End_Event_Fight_2
			{
				get
				{
					// End_Event_Fight entries come before End_First_Event_1 because, after "End_",
					// 'E' sorts before 'F'.
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_End_Event_Fight_2", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_End_First_Event_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_End_First_Event_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Explained_1
			{
				get
				{
					// The Explained entries follow the End_ ones because "Exp" sorts after "End"
					// ('x' after 'n').
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Explained_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Explained_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Explained_2", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Explained_3
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Explained_3", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_First_Room_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_First_Room_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Glyph_1
			{
				get
				{
					// The Glyph getters return the Get result directly. Whatever Get yields,
					// including for a term it cannot resolve, reaches the caller unchanged, since
					// nothing here checks or replaces it.
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Glyph_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Glyph_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Glyph_2", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Glyph_3
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Glyph_3", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Room_Fight_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Room_Fight_1", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Room_Fight_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Room_Fight_2", true, 0, true, false, null, null);
				}
			}

			public static string Explo_Tuto_Room_Objective_1
			{
				get
				{
					// Room_Fight entries come before Room_Objective_1 because 'F' sorts before
					// 'O'.
					return ScriptLocalization.Get("Tutorial/Explo_Tuto_Room_Objective_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB1_Failure_is_ok_1
			{
				get
				{
					// HUB1_Failure_is_ok_1 sits before every HUB_Tuto_ entry because the digit '1'
					// has a lower character code than '_'. Its key keeps the mixed case of the
					// property name: "Tutorial/HUB1_Failure_is_ok_1".
					return ScriptLocalization.Get("Tutorial/HUB1_Failure_is_ok_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB1_Failure_is_ok_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB1_Failure_is_ok_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Actions_Awakening_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Actions_Awakening_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Customization_1
			{
				get
				{
					// The HUB_Tuto_ entries use the same "Tutorial/" prefix; for example
					// HUB_Tuto_Customization_1 evaluates Get("Tutorial/HUB_Tuto_Customization_1",
					// ...) with the shared trailing arguments.
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Customization_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Customization_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Customization_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Customization_3
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Customization_3", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Deployment_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Deployment_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Deployment_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Deployment_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_EquipItems_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_EquipItems_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_EquipItems_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_EquipItems_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_LevelUp_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_LevelUp_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Mission_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Mission_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Mission_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Mission_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Mission_3
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Mission_3", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_SkillsMulti_1
			{
				get
				{
					// SkillsMulti_1 comes before Skills_1 and Skills_2 because, after "Skills",
					// uppercase 'M' sorts before '_'.
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_SkillsMulti_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Skills_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Skills_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Skills_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Skills_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_TP_dies_1
			{
				get
				{
					// HUB_Tuto_TP_dies_1 comes before HUB_Tuto_Team_1 because ordinal comparison
					// puts uppercase 'P' ahead of lowercase 'e'.
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_TP_dies_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Team_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Team_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Team_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Team_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Team_3
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Team_3", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Tech_Backpack_1
			{
				get
				{
					// The Tech_ entries follow Team_ because, after "Te", 'a' sorts before 'c'.
					// Within them, Backpack, Canticle, Ship, Troops and Weapons run in letter
					// order.
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Tech_Backpack_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Tech_Backpack_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Tech_Backpack_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Tech_Canticle_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Tech_Canticle_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Tech_Canticle_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Tech_Canticle_2", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Tech_Ship_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Tech_Ship_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Tech_Troops_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Tech_Troops_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Tech_Weapons_1
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Tech_Weapons_1", true, 0, true, false, null, null);
				}
			}

			public static string HUB_Tuto_Tech_Weapons_2
			{
				get
				{
					return ScriptLocalization.Get("Tutorial/HUB_Tuto_Tech_Weapons_2", true, 0, true, false, null, null);
				}
			}

			public static string Tutorial_Validate_Popup
			{
				get
				{
					// The class prefix is added in front of the full property name, so this key
					// repeats the word: "Tutorial/Tutorial_Validate_Popup". Dropping either part
					// would look up a different term.
					return ScriptLocalization.Get("Tutorial/Tutorial_Validate_Popup", true, 0, true, false, null, null);
				}
			}
		}

		public static partial class UI
		{
			/// <summary>
			/// UI members use the "UI/" prefix in place of "Tutorial/". For example,
			/// UI.ActivityGauge evaluates Get("UI/ActivityGauge", true, 0, true, false, null,
			/// null).
			/// </summary>
			public static string ActivityGauge
			{
				get
				{
					return ScriptLocalization.Get("UI/ActivityGauge", true, 0, true, false, null, null);
				}
			}

			public static string AggroMeleeWeaponDisabled
			{
				get
				{
					return ScriptLocalization.Get("UI/AggroMeleeWeaponDisabled", true, 0, true, false, null, null);
				}
			}

			public static string AggroMeleeWeaponWillDisabled
			{
				get
				{
					// AggroMeleeWeaponDisabled and AggroMeleeWeaponWillDisabled differ only inside
					// the key. Swapping the two literals would still compile and would show one
					// message where the other belongs.
					return ScriptLocalization.Get("UI/AggroMeleeWeaponWillDisabled", true, 0, true, false, null, null);
				}
			}

			public static string Augment_Capacity
			{
				get
				{
					return ScriptLocalization.Get("UI/Augment_Capacity", true, 0, true, false, null, null);
				}
			}

			public static string Augment_Required
			{
				get
				{
					return ScriptLocalization.Get("UI/Augment_Required", true, 0, true, false, null, null);
				}
			}

			public static string BannerDefeat
			{
				get
				{
					return ScriptLocalization.Get("UI/BannerDefeat", true, 0, true, false, null, null);
				}
			}

			public static string BannerVictory
			{
				get
				{
					return ScriptLocalization.Get("UI/BannerVictory", true, 0, true, false, null, null);
				}
			}

			/// <summary>
			/// BannerVictory and its Escape, Scan, Survive and TargetEliminated variants are
			/// separate terms. Plain BannerVictory sorts first because a string that is a prefix of
			/// another orders before it.
			/// </summary>
			public static string BannerVictoryEscape
			{
				get
				{
					return ScriptLocalization.Get("UI/BannerVictoryEscape", true, 0, true, false, null, null);
				}
			}

			public static string BannerVictoryScan
			{
				get
				{
					return ScriptLocalization.Get("UI/BannerVictoryScan", true, 0, true, false, null, null);
				}
			}

			public static string BannerVictorySurvive
			{
				get
				{
					return ScriptLocalization.Get("UI/BannerVictorySurvive", true, 0, true, false, null, null);
				}
			}

			public static string BannerVictoryTargetEliminated
			{
				get
				{
					return ScriptLocalization.Get("UI/BannerVictoryTargetEliminated", true, 0, true, false, null, null);
				}
			}

			public static string BattleObjectives
			{
				get
				{
					// BattleObjectives, MissionObjectives and Objectives are three distinct keys.
					// The caller chooses among them, and nothing here falls back from one to
					// another.
					return ScriptLocalization.Get("UI/BattleObjectives", true, 0, true, false, null, null);
				}
			}

			public static string BtnCancel
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnCancel", true, 0, true, false, null, null);
				}
			}

			public static string BtnCanticles
			{
				get
				{
					// BtnCancel comes before BtnCanticles because "Canc" sorts before "Cant" ('c'
					// before 't').
					return ScriptLocalization.Get("UI/BtnCanticles", true, 0, true, false, null, null);
				}
			}

			public static string BtnClose
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnClose", true, 0, true, false, null, null);
				}
			}

			public static string BtnDelayTurn
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnDelayTurn", true, 0, true, false, null, null);
				}
			}

			public static string BtnDelete
			{
				get
				{
					// BtnDelayTurn comes before BtnDelete because "Dela" sorts before "Dele".
					return ScriptLocalization.Get("UI/BtnDelete", true, 0, true, false, null, null);
				}
			}

			public static string BtnDeploy
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnDeploy", true, 0, true, false, null, null);
				}
			}

			public static string BtnDisciplines
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnDisciplines", true, 0, true, false, null, null);
				}
			}

			public static string BtnEndTurn
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnEndTurn", true, 0, true, false, null, null);
				}
			}

			public static string BtnEvacuate
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnEvacuate", true, 0, true, false, null, null);
				}
			}

			public static string BtnHeal
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnHeal", true, 0, true, false, null, null);
				}
			}

			public static string BtnHide
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnHide", true, 0, true, false, null, null);
				}
			}

			public static string BtnLaunchMission
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnLaunchMission", true, 0, true, false, null, null);
				}
			}

			public static string BtnLevelUp
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnLevelUp", true, 0, true, false, null, null);
				}
			}

			public static string BtnLoad
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnLoad", true, 0, true, false, null, null);
				}
			}

			public static string BtnNewSave
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnNewSave", true, 0, true, false, null, null);
				}
			}

			public static string BtnNoosphereDescription
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnNoosphereDescription", true, 0, true, false, null, null);
				}
			}

			public static string BtnSave
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnSave", true, 0, true, false, null, null);
				}
			}

			public static string BtnShow
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnShow", true, 0, true, false, null, null);
				}
			}

			public static string BtnValidate
			{
				get
				{
					return ScriptLocalization.Get("UI/BtnValidate", true, 0, true, false, null, null);
				}
			}

			public static string Btn_Skill_Consumable
			{
				get
				{
					// Btn_Skill_Consumable and Btn_Skill_Cooldown come after BtnValidate, not
					// among the other Btn entries, because '_' has a higher character code than
					// any uppercase letter.
					return ScriptLocalization.Get("UI/Btn_Skill_Consumable", true, 0, true, false, null, null);
				}
			}

			public static string Btn_Skill_Cooldown
			{
				get
				{
					return ScriptLocalization.Get("UI/Btn_Skill_Cooldown", true, 0, true, false, null, null);
				}
			}

			public static string Canticle_Title
			{
				get
				{
					return ScriptLocalization.Get("UI/Canticle_Title", true, 0, true, false, null, null);
				}
			}

			public static string CharacArmorFull
			{
				get
				{
					return ScriptLocalization.Get("UI/CharacArmorFull", true, 0, true, false, null, null);
				}
			}

			public static string CharacArmorShort
			{
				get
				{
					// Each stat has separate long and short keys, such as ArmorFull/ArmorShort and
					// CriticalLong/CriticalShort. The short form is never derived from the long
					// one here, and Armor's long form is named Full in both property and key.
					return ScriptLocalization.Get("UI/CharacArmorShort", true, 0, true, false, null, null);
				}
			}

			public static string CharacCriticalLong
			{
				get
				{
					return ScriptLocalization.Get("UI/CharacCriticalLong", true, 0, true, false, null, null);
				}
			}

			public static string CharacCriticalShort
			{
				get
				{
					return ScriptLocalization.Get("UI/CharacCriticalShort", true, 0, true, false, null, null);
				}
			}

			public static string CharacDamageLong
			{
				get
				{
					return ScriptLocalization.Get("UI/CharacDamageLong", true, 0, true, false, null, null);
				}
			}

			public static string CharacDamageShort
			{
				get
				{
					return ScriptLocalization.Get("UI/CharacDamageShort", true, 0, true, false, null, null);
				}
			}

			public static string CharacMovementLong
			{
				get
				{
					return ScriptLocalization.Get("UI/CharacMovementLong", true, 0, true, false, null, null);
				}
			}

			public static string CharacMovementShort
			{
				get
				{
					return ScriptLocalization.Get("UI/CharacMovementShort", true, 0, true, false, null, null);
				}
			}

			public static string CharacValue
			{
				get
				{
					return ScriptLocalization.Get("UI/CharacValue", true, 0, true, false, null, null);
				}
			}

			public static string CharacValuePercent
			{
				get
				{
					// CharacValue and CharacValuePercent take no arguments. Any per-value text
					// must be combined with the returned string by the caller after the lookup.
					return ScriptLocalization.Get("UI/CharacValuePercent", true, 0, true, false, null, null);
				}
			}

			public static string ClickToContinue
			{
				get
				{
					return ScriptLocalization.Get("UI/ClickToContinue", true, 0, true, false, null, null);
				}
			}

			public static string Continue
			{
				get
				{
					return ScriptLocalization.Get("UI/Continue", true, 0, true, false, null, null);
				}
			}

			public static string DeployAtLeastTechPriest
			{
				get
				{
					return ScriptLocalization.Get("UI/DeployAtLeastTechPriest", true, 0, true, false, null, null);
				}
			}

			public static string DeployNakedConfirm
			{
				get
				{
					return ScriptLocalization.Get("UI/DeployNakedConfirm", true, 0, true, false, null, null);
				}
			}

			public static string DeployTroopsCostTooHigh
			{
				get
				{
					return ScriptLocalization.Get("UI/DeployTroopsCostTooHigh", true, 0, true, false, null, null);
				}
			}

			public static string Deployment
			{
				get
				{
					// Deployment comes after DeployTroopsCostTooHigh because, after "Deploy",
					// uppercase 'T' sorts before lowercase 'm'.
					return ScriptLocalization.Get("UI/Deployment", true, 0, true, false, null, null);
				}
			}

			public static string Difficulty_Easy
			{
				get
				{
					// The Difficulty_ entries run Easy, Hard, Impossible, Medium, Very_Easy,
					// Very_Hard. That is key order, not difficulty order, so member order cannot
					// be used to rank difficulty levels.
					return ScriptLocalization.Get("UI/Difficulty_Easy", true, 0, true, false, null, null);
				}
			}

			public static string Difficulty_Hard
			{
				get
				{
					return ScriptLocalization.Get("UI/Difficulty_Hard", true, 0, true, false, null, null);
				}
			}

			public static string Difficulty_Impossible
			{
				get
				{
					return ScriptLocalization.Get("UI/Difficulty_Impossible", true, 0, true, false, null, null);
				}
			}

			public static string Difficulty_Medium
			{
				get
				{
					return ScriptLocalization.Get("UI/Difficulty_Medium", true, 0, true, false, null, null);
				}
			}

			public static string Difficulty_Very_Easy
			{
				get
				{
					return ScriptLocalization.Get("UI/Difficulty_Very_Easy", true, 0, true, false, null, null);
				}
			}

			public static string Difficulty_Very_Hard
			{
				get
				{
					return ScriptLocalization.Get("UI/Difficulty_Very_Hard", true, 0, true, false, null, null);
				}
			}

			public static string Done
			{
				get
				{
					return ScriptLocalization.Get("UI/Done", true, 0, true, false, null, null);
				}
			}

			public static string ErrorCognitionGaugeFull
			{
				get
				{
					return ScriptLocalization.Get("UI/ErrorCognitionGaugeFull", true, 0, true, false, null, null);
				}
			}

			public static string ErrorNoAvailableTarget
			{
				get
				{
					return ScriptLocalization.Get("UI/ErrorNoAvailableTarget", true, 0, true, false, null, null);
				}
			}

			public static string ErrorNoTargetToHeal
			{
				get
				{
					return ScriptLocalization.Get("UI/ErrorNoTargetToHeal", true, 0, true, false, null, null);
				}
			}

			public static string ErrorNotEnoughCognition
			{
				get
				{
					// ErrorNoTargetToHeal comes before ErrorNotEnoughCognition because uppercase
					// 'T' sorts before lowercase 't' at the same position.
					return ScriptLocalization.Get("UI/ErrorNotEnoughCognition", true, 0, true, false, null, null);
				}
			}

			public static string Initiative
			{
				get
				{
					return ScriptLocalization.Get("UI/Initiative", true, 0, true, false, null, null);
				}
			}

			public static string MachineSpiritCancel
			{
				get
				{
					// The four MachineSpirit keys (Cancel, Critical, Enable, MinDamage) are
					// independent lookups under "UI/". Each is in letter order after the shared
					// "MachineSpirit".
					return ScriptLocalization.Get("UI/MachineSpiritCancel", true, 0, true, false, null, null);
				}
			}

			public static string MachineSpiritCritical
			{
				get
				{
					return ScriptLocalization.Get("UI/MachineSpiritCritical", true, 0, true, false, null, null);
				}
			}

			public static string MachineSpiritEnable
			{
				get
				{
					return ScriptLocalization.Get("UI/MachineSpiritEnable", true, 0, true, false, null, null);
				}
			}

			public static string MachineSpiritMinDamage
			{
				get
				{
					return ScriptLocalization.Get("UI/MachineSpiritMinDamage", true, 0, true, false, null, null);
				}
			}

			public static string MissionCancel
			{
				get
				{
					return ScriptLocalization.Get("UI/MissionCancel", true, 0, true, false, null, null);
				}
			}

			public static string MissionObjectives
			{
				get
				{
					return ScriptLocalization.Get("UI/MissionObjectives", true, 0, true, false, null, null);
				}
			}

			public static string Mission_Complete
			{
				get
				{
					// Mission_Complete, Mission_Deployment_Name and Mission_Failed follow
					// MissionObjectives because '_' sorts after the uppercase letters that follow
					// "Mission" in the unseparated names.
					return ScriptLocalization.Get("UI/Mission_Complete", true, 0, true, false, null, null);
				}
			}

			public static string Mission_Deployment_Name
			{
				get
				{
					return ScriptLocalization.Get("UI/Mission_Deployment_Name", true, 0, true, false, null, null);
				}
			}

			public static string Mission_Failed
			{
				get
				{
					return ScriptLocalization.Get("UI/Mission_Failed", true, 0, true, false, null, null);
				}
			}

			public static string NecronAwakening
			{
				get
				{
					return ScriptLocalization.Get("UI/NecronAwakening", true, 0, true, false, null, null);
				}
			}

			public static string NecronDetectSuspectActivity
			{
				get
				{
					return ScriptLocalization.Get("UI/NecronDetectSuspectActivity", true, 0, true, false, null, null);
				}
			}

			public static string NewSaveEnterName
			{
				get
				{
					return ScriptLocalization.Get("UI/NewSaveEnterName", true, 0, true, false, null, null);
				}
			}

			public static string No
			{
				get
				{
					// UI.No reads the short key "UI/No". NewSaveEnterName comes before it because,
					// after "N", 'e' sorts before 'o'.
					return ScriptLocalization.Get("UI/No", true, 0, true, false, null, null);
				}
			}

			public static string Objectives
			{
				get
				{
					return ScriptLocalization.Get("UI/Objectives", true, 0, true, false, null, null);
				}
			}

			public static string Reinforcement
			{
				get
				{
					return ScriptLocalization.Get("UI/Reinforcement", true, 0, true, false, null, null);
				}
			}

			public static string Resource
			{
				get
				{
					return ScriptLocalization.Get("UI/Resource", true, 0, true, false, null, null);
				}
			}

			public static string RwdAwakeningDecreaseDescription
			{
				get
				{
					// The Rwd entries pair a Description and a Label for each of Decrease and
					// Increase. Each of the four is its own lookup, and this code draws no link
					// between a label and its description.
					return ScriptLocalization.Get("UI/RwdAwakeningDecreaseDescription", true, 0, true, false, null, null);
				}
			}

			public static string RwdAwakeningDecreaseLabel
			{
				get
				{
					return ScriptLocalization.Get("UI/RwdAwakeningDecreaseLabel", true, 0, true, false, null, null);
				}
			}

			public static string RwdAwakeningIncreaseDescription
			{
				get
				{
					return ScriptLocalization.Get("UI/RwdAwakeningIncreaseDescription", true, 0, true, false, null, null);
				}
			}

			public static string RwdAwakeningIncreaseLabel
			{
				get
				{
					// RwdAwakeningIncreaseLabel is the last UI member. A UI term added below it
					// keeps the ordinal order only if its key sorts after
					// "RwdAwakeningIncreaseLabel".
					return ScriptLocalization.Get("UI/RwdAwakeningIncreaseLabel", true, 0, true, false, null, null);
				}
			}
		}
	}
}
